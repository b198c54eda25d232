/*
 * Turns a tap on the head image into an OnClicked event carrying the view's bound servant model;
 * the constructor wires the tap recognizer only after InitializeComponent has created imageHead.
 */
using System;
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class PersonnelScreening_RecommendUserPic : ContentView
    {
        public event EventHandler<RecommendServantResponseModel> OnClicked;
        public PersonnelScreening_RecommendUserPic()
        {
            InitializeComponent();

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += ImageOnTapped;
            imageHead.GestureRecognizers.Add(tapGestureRecognizer);
        }

        private void ImageOnTapped(object sender, EventArgs eventArgs)
        {
            if (OnClicked != null)
            {
                // A BindingContext of another type, or a null one, gives null here, so the tap
                // raises nothing.
                var servant = this.BindingContext as RecommendServantResponseModel;
                if (servant != null)
                {
                    OnClicked(this, servant);
                }
            }
        }
      
    }
}
