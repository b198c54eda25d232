/*
 * Keeps a recharge button's image in step with the typed amount, using the button's BindingContext
 * as a "1"/"0" flag for green or gray. Each text edit re-checks the amount, and tapping cancel
 * resets both the button and the input.
 */
using System;

using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class RechargePage : ContentPage
    {
        public RechargePage()
        {
            InitializeComponent();

            input.TextChanged += Input_Text_Changed;

            cancel.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command((o) => {
                CancelClick(); }) , CommandParameter =cancel });
        }

        private void Input_Text_Changed(object sender, EventArgs e) {
            ImageSource imageSource = Button_cz.Source;
            Object _binding = Button_cz.BindingContext;
            decimal amount;
            if (!string.IsNullOrEmpty(input.Text))
            {
                // Parses with the current culture; for example "12.5" turns the button green,
                // while "0", "5000.01" or "abc" keep it gray.
                if (decimal.TryParse(input.Text, out amount) && (amount > 0) && (amount <= 5000))
                {
                    imageSource = "buttonczgreen.png";
                    _binding = "1";
                }
                else
                {
                    imageSource = "buttonczgray.png";
                    _binding = "0";
                }
            }
            else {
                imageSource = "buttonczgray.png";
                _binding = "0";
            }

            // Writes only when the flag changes, so repeated valid or invalid edits leave the
            // button untouched.
            if (!Button_cz.BindingContext.Equals(_binding)) {
                Button_cz.Source = imageSource;
                Button_cz.BindingContext = _binding;
            }
            
        }

        public void CancelClick() {
            Button_cz.Source = "buttonczgray.png";
            Button_cz.BindingContext="0";
            // Clearing the text raises TextChanged, which computes gray "0" again and so changes
            // nothing.
            input.Text = "";
        }
    }
}
