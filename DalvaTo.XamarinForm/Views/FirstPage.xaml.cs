/*
 * Builds the page from its XAML markup, then hooks the login and register buttons' Clicked events
 * to this page's handlers.
 */
using System;

using Xamarin.Forms;


namespace DalvaTo.XamarinForm.Views
{
    public partial class FirstPage : ContentPage
	{
		public FirstPage ()
		{
			InitializeComponent ();
            // This must follow InitializeComponent, which assigns the named button fields from the
            // markup; before it they are null.
            Login_Button.Clicked += Login_Button_Clicked;
            Register_Button.Clicked += Register_Button_Clicked;
        }

        private async void Register_Button_Clicked(object sender, EventArgs e)
        {
           
        }

        private void Login_Button_Clicked(object sender, EventArgs e)
        {
        }
    }
}
