/*
 * Builds a red, horizontal navigation bar with a back image, three labels and an empty end image,
 * and starts it hidden. Tapping the back image pops the current page, using the modal stack on
 * Android and the normal stack on iOS. The label texts come from StaticVariable when the bar is
 * built.
 */
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Base
{
    public class ToolBar : ContentView
    {

        private TapGestureRecognizer tap;
        public ToolBar()
        {
            tap = new TapGestureRecognizer();
            // The bar stays invisible until some other code sets IsVisible to true.
            this.IsVisible = false;
            tap.Tapped += OnTapped;

            // The titles are copied from StaticVariable.CurrentTitle and TargetTitle here, in the
            // constructor. Changing those fields later does not update a bar that already exists.
            // The last label's text color equals the red background, so its text cannot be seen,
            // but the label still takes space at the end.
            var main_layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 50,
                BackgroundColor=Color.Red,
                Children = {

                    new Image
                    {
                        // This is the only element wired to the tap recognizer, so only the back
                        // image navigates.
                        Source="back_white.png",
                        HeightRequest=20,
                        WidthRequest=20,
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Margin=new Thickness(10,0,0,0),
                        GestureRecognizers={tap},
                    } ,

                    new Label
                    {
                        Text=StaticVariable.CurrentTitle,
                        TextColor = Color.White,
                        FontSize = GlobalVariable.FontSize_Toolbar,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center
                    } ,

                new Label
                    {
                        Text=StaticVariable.TargetTitle,
                        TextColor = Color.White,
                        FontSize = GlobalVariable.FontSize_Toolbar,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center
                    } ,

                    new Label
                    {
                        Text=StaticVariable.CurrentTitle,
                        TextColor = Color.Red,
                        FontSize = GlobalVariable.FontSize_Toolbar,
                         VerticalOptions = LayoutOptions.CenterAndExpand,
                         VerticalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center
                    } ,

                      new Image
                    {
                        Source="",
                        HeightRequest=20,
                        WidthRequest=20,
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Margin=new Thickness(0,0,10,0),
                    }

                }
            };


            Content = main_layout;
        }

        /// <summary>
        /// Each branch tests one platform. On any other platform a tap does nothing.
        /// </summary>
        async void OnTapped(object sender, System.EventArgs eventArgs)
        {
            if (Device.OS == TargetPlatform.Android) await Navigation.PopModalAsync();
            if (Device.OS == TargetPlatform.iOS) await Navigation.PopAsync();
        }
    }
}
