/*
 * Plays a video from the URL given to the constructor, using a different player control per
 * platform. Android gets a rounded video view and shows a loading HUD that is hidden when playback
 * ends or fails; iOS gets an autoplaying Octane player with controls. Setup is posted to the UI
 * thread from a background task, so the helper service is fetched only after the constructor
 * returns. Appearing and disappearing switch the Android bar color, and tapping pops the page from
 * the app's main page.
 */
using System;
using Octane.Xam.VideoPlayer.Constants;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using VideoView = Rox.VideoView;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.CustomerControls;
using System.Threading.Tasks;

namespace DalvaTo.XamarinForm.Views
{
    public partial class ViewVideoPage : ContentPage
    {
        IHelperService _helperService;
        RoundedVideoView roundedVideoView = new RoundedVideoView();
        VideoView videoView = new VideoView();
        Octane.Xam.VideoPlayer.VideoPlayer newVideoView = new Octane.Xam.VideoPlayer.VideoPlayer();

        public ViewVideoPage(string HttpPath)
        {
            InitializeComponent();

			// The posted callback runs on the UI thread after the constructor finishes. So the
			// size requests below are applied first, and _helperService stays null until then.
			Task task = new Task(() => {
				Device.BeginInvokeOnMainThread(()=>{
					_helperService = DependencyService.Get<IHelperService>(DependencyFetchTarget.GlobalInstance);
                    InitPlayer(HttpPath);
			   });
		    });
			task.Start();


            if (Device.OS == TargetPlatform.Android)
            {
                VideoView.HeightRequest = 500;
                VideoView.WidthRequest = 360;
            }
            if (Device.OS == TargetPlatform.iOS)
            {
                VideoView.HeightRequest = 450;
                VideoView.WidthRequest = 360;
            }
        }

        /// <summary>
        /// Closes the page by popping it as a modal from App.mainPage.
        /// </summary>
        async void OnTapped(object sender, EventArgs eventArgs)
        {
            PropertiesHelper.PopModalPage(App.mainPage);
        }

        async void InitPlayer(string HttpPath)
        {
            // Android shows the HUD before adding the view, and the error or end callback
            // registered here hides it.
            if (Device.OS == TargetPlatform.Android)
            {
                _helperService.ShowHUD("");
                roundedVideoView.HorizontalOptions = LayoutOptions.FillAndExpand;
                roundedVideoView.VerticalOptions = LayoutOptions.FillAndExpand;

                roundedVideoView.VideoErrorAction(VideoErrorDeal);
                roundedVideoView.RegisterEndAction(RegisterEndDeal);
				VideoView.Children.Add(roundedVideoView);
            }

            if (Device.OS == TargetPlatform.iOS)
			{
                newVideoView.FillMode = FillMode.ResizeAspect;
                newVideoView.Volume = 60;
                newVideoView.AutoPlay = true;
                newVideoView.Repeat = false;
				newVideoView.DisplayControls = true;

				newVideoView.HorizontalOptions = LayoutOptions.FillAndExpand;
				newVideoView.VerticalOptions = LayoutOptions.FillAndExpand;
				videoView.HeightRequest = this.Height * 0.9;
				VideoView.Children.Add(newVideoView);
            }

            // A null or blank path leaves all three players without a source. The same URL goes to
            // each of them, whichever one was added.
            if (!string.IsNullOrWhiteSpace(HttpPath))
            {
                newVideoView.Source = HttpPath;
                roundedVideoView.Source = HttpPath;
                videoView.Source = HttpPath;
            }
        }

        /// <summary>
        /// Runs when Android playback ends. It hides the HUD that InitPlayer showed.
        /// </summary>
        void RegisterEndDeal()
        {
            _helperService.HideHUD();
            roundedVideoView.PreparedAction = null;
        }

        void VideoErrorDeal()
        {
            _helperService.HideHUD();
            roundedVideoView.CompletionAction = null;
        }

        /// <summary>
        /// Hides any HUD still open, then sets the Android bar back to the color used away from
        /// this page.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _helperService.HideHUD();
            DependencyService.Get<IHelperService>().SetAndroidBar("#ff4654");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            DependencyService.Get<IHelperService>().SetAndroidBar("#19e64dff");
        }
    }
}
