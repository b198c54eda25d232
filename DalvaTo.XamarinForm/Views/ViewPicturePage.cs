/*
 * Shows attachment pictures full screen. A single picture goes into a plain Image with the flip
 * view hidden. Several pictures get one empty black Image each in the flip view, with only the
 * first loaded up front and the others loaded when the flip view asks for their index. Tapping
 * pops the page as a modal, and appearing or disappearing switches the Android bar colour.
 */
using System.Collections.Generic;
using System;
using Xamarin.Forms;
using System.Linq;
using AsNum.XFControls;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;


namespace DalvaTo.XamarinForm.Views
{
    public partial class ViewPicturePage : ContentPage
    {
        private List<AdjuctModel> files;

        int index;

        public ViewPicturePage(List<AdjuctModel> files,int index)
        {
            InitializeComponent();
            this.files = files;
            this.index = index;
            // Exactly one file skips the flip view. Any other count, including zero, goes through
            // AddPics.
            if (files.Count==1)
            {
                Image.Source = files[0].HttpPath;
                PicFlip.IsVisible = false;
                Image.IsVisible=true;
            }
            else
            {
                AddPics();
                PicFlip.IndexRequired += PicFlipOnIndexRequired;
            }
        }

        private void PicFlipOnIndexRequired(object sender, Flip.IndexRequestEventArgs indexRequestEventArgs)
        {
            // The event index works for both Children and files because AddPics adds one Image per
            // file, in list order.
            var image = PicFlip.Children[indexRequestEventArgs.Index] as Xamarin.Forms.Image;
            image.Source =  files[indexRequestEventArgs.Index].HttpPath;
        }

        private void AddPics()
        {
            if (files != null && files.Any())
            {
                foreach (var roomPicModeltem in files)
                {
                    var image = new Xamarin.Forms.Image() { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand ,Aspect = Aspect.AspectFit,BackgroundColor=Color.Black};
                    PicFlip.Children.Add(image);
                }
                // Only the first Image gets a source here. The rest stay empty until requested.
                var fimage = PicFlip.Children[0] as Xamarin.Forms.Image;
                fimage.Source = files[0].HttpPath;
            }
        }

        async void OnTapped(object sender, EventArgs eventArgs)
        {
            PropertiesHelper.PopModalPage(App.mainPage);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Sets the bar colour for the page being returned to, undoing the colour set in
            // OnAppearing.
            DependencyService.Get<IHelperService>().SetAndroidBar("#ff4654");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            DependencyService.Get<IHelperService>().SetAndroidBar("#19e64dff");
        }

    }

}
