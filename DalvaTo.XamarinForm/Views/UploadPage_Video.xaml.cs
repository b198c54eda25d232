/*
 * Shows a modal page that plays a customer's existing video or records a new one, then sends it to
 * a file upload service and closes. The constructor resolves the platform services and builds the
 * player on the main thread. InitButtons then picks the starting state from the given path: an
 * empty path shows the record button, otherwise the remote clip is loaded and the replace button
 * shown. Recording goes through takeVideo_Click and TakeVideo, which fill the shared request model
 * either straight after Android compression or later through the video service's iOS finished
 * event, and only then reveal upload and cancel. DoUpload uses HttpPath to choose between a fresh
 * upload and a replacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Media.Abstractions;
using DalvaTo.XamarinForm.Model;
using Plugin.Media;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.CustomerControls;
using Rox;

namespace DalvaTo.XamarinForm.Views
{
    public partial class UploadPage_Video : ContentPage
    {
        IHelperService _helperService;

        IFileUploadService _fileUploadService;
        ILocalFile _localFile;
        IVideoService _videoService;
        /// <summary>
        /// Shared request model. TakeVideo or the iOS handler fill FileBytes and FileName, and
        /// DoUpload and DoDelete set OldHttpPath before calling the service.
        /// </summary>
        VideoUploadRequestModel model = new VideoUploadRequestModel();
        MediaFile _mediafile;
        /// <summary>
        /// Remote path of the existing video. When it is empty, DoUpload calls the upload method
        /// rather than the update method.
        /// </summary>
        string HttpPath = "";
        /// <summary>
        /// Local path of the clip being sent, deleted by DoUpload once the service returns a
        /// response.
        /// </summary>
        string localfilepath = "";
        /// <summary>
        /// Android player, added to the layout only on Android; sources and play and stop calls
        /// still go to both players.
        /// </summary>
        RoundedVideoView roundedVideoView = new RoundedVideoView();
        VideoView videoView = new VideoView();
        public UploadPage_Video(string videopath)
        {
            InitializeComponent();

            // The task only posts the setup back to the main thread, so it runs after the
            // constructor returns. CreatePlayer yields at its delay, so InitButtons sets the
            // player sources before the player is added to the layout.
            Task task = new Task(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    _fileUploadService = DependencyService.Get<IFileUploadService>();
                    _localFile = DependencyService.Get<ILocalFile>();
                    _helperService = DependencyService.Get<IHelperService>();
                    _videoService = DependencyService.Get<IVideoService>();
                    CreatePlayer();
                    BindClick();
                    InitButtons(videopath);
                });

            }); task.Start();
        }
        async void OnTapped(object sender, EventArgs eventArgs)
        {
            PropertiesHelper.PopModalPage(this);
        }
        async void CreatePlayer()
        {

            // After the delay, Height is read for the iOS player at 80 percent of the page; for
            // example, a 700-unit page gives a 560-unit player.
            await Task.Delay(50);
            // Android gets a fixed 400-unit player whose end and error callbacks hide the loading
            // HUD that InitButtons shows.
            if (Device.OS == TargetPlatform.Android)
            {
                roundedVideoView.HeightRequest = 400;
                VideoView.Children.Add(roundedVideoView);
                roundedVideoView.RegisterEndAction(RegisterEndDeal);
                roundedVideoView.VideoErrorAction(VideoErrorDeal);
            }
            else if (Device.OS == TargetPlatform.iOS)
            {


                videoView.AutoPlay = true;
                videoView.FullScreen = false;
                videoView.LoopPlay = false;
                videoView.Muted = false;
                videoView.Position = System.TimeSpan.Zero;
                videoView.PositionInterval = System.TimeSpan.Zero;
                videoView.ShowController = true;
                videoView.Volume = 60;

                videoView.HorizontalOptions = LayoutOptions.FillAndExpand;
                videoView.VerticalOptions = LayoutOptions.FillAndExpand;
                videoView.HeightRequest = Height * 0.8;

                VideoView.Children.Add(videoView);
            }
        }
        /// <summary>
        /// Runs when Android playback ends: it hides the HUD and clears the prepared callback.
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
        /// Also used by cancal_Click to restore the starting state after a recording is discarded.
        /// An empty path shows the record button again, otherwise the players point back at the
        /// remote video.
        /// </summary>
        async void InitButtons(string videopath)
        {

            if (string.IsNullOrEmpty(videopath))
            {
                takeVideo.IsVisible = true;
            }
            else
            {
                HttpPath = videopath;

                if (Device.OS == TargetPlatform.Android && !string.IsNullOrEmpty(videopath))
                {
                    // The HUD is shown only on Android, where RegisterEndDeal or VideoErrorDeal
                    // hides it.
                    _helperService.ShowHUD("");
                }
                roundedVideoView.Source = HttpPath;
                videoView.Source = HttpPath;
                update.IsVisible = true;
            }
        }
        void BindClick()
        {
            // Each tap recognizer ignores its command parameter and calls the matching handler
            // directly.
            takeVideo.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { takeVideo_Click(); }),
                CommandParameter = takeVideo
            });
            upload.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { upload_Click(); }),
                CommandParameter = upload
            });
            cancal.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { cancal_Click(); }),
                CommandParameter = cancal
            });
            update.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { update_Click(); }),
                CommandParameter = update
            });

            PlayCommand.Clicked += Play_Click;
            PauseCommand.Clicked += Pause_Click;
            StopCommand.Clicked += Stop_Click;
        }

        /// <summary>
        /// Hides upload and cancel only; the model keeps the recorded bytes and name until the next
        /// recording overwrites them.
        /// </summary>
        void cancal_Click()
        {
            upload.IsVisible = false;
            cancal.IsVisible = false;
            InitButtons(HttpPath);
        }
        public async void upload_Click()
        {
            // FileName is set only once a recorded clip has been read, so a tap before that does
            // nothing. The player buttons are disabled because the page closes when the upload
            // finishes.
            if (!string.IsNullOrEmpty(model.FileName))
            {
                upload.IsVisible = false;
                cancal.IsVisible = false;
                PlayCommand.IsEnabled = false;
                PauseCommand.IsEnabled = false;
                StopCommand.IsEnabled = false;
                DoUpload();
            }
        }
        /// <summary>
        /// Switches from replace mode to record mode. HttpPath is kept, so the later upload goes
        /// through the update call.
        /// </summary>
        public void update_Click()
        {
            update.IsVisible = false;
            takeVideo.IsVisible = true;
        }
        void DoUpload()
        {
            // The HUD is posted to the main thread, the service call runs on a background task,
            // and every UI step from it is posted back.
            Device.BeginInvokeOnMainThread(() =>
            {
                _helperService.ShowHUD("视频上传中");
            });
            Task taskUploadImage = new Task(() =>
            {
                VideoUploadResponseModel uploadimagemodel;
                // Empty HttpPath means a first upload. Otherwise OldHttpPath tells the update call
                // which video it replaces.
                if (string.IsNullOrEmpty(HttpPath))
                {
                    uploadimagemodel = _fileUploadService.CustomerUploadVideo(model);

                }
                else
                {
                    model.OldHttpPath = HttpPath;
                    uploadimagemodel = _fileUploadService.CustomerUpdateVideo(model);
                }
                // A null response shows a failure message, hides the HUD and closes the page
                // before any later step runs.
                if (uploadimagemodel == null)
                {

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _helperService.ShowMessage("上传失败");
                        _helperService.HideHUD();
                        PropertiesHelper.PopModalPage(this);
                    });
                    return;
                }
                if (uploadimagemodel.UploadStatus)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _helperService.ShowMessage("上传成功");
                        // Only the last page on the main navigation stack is refreshed, and only
                        // when it is a ProfilesEditPage.
                        var page = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as ProfilesEditPage;
                        if (page != null) page.RefreshPage();

                    });

                }
                else
                {

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _helperService.ShowMessage("上传失败");
                    });
                }
                // Reached for both a true and a false upload status, so the local clip is deleted
                // in either case.
                _localFile.DeleteFile(localfilepath);
                Device.BeginInvokeOnMainThread(async () =>
                {
                    _helperService.HideHUD();
                    PropertiesHelper.PopModalPage(this);
                });
            }); taskUploadImage.Start();

        }
        /// <summary>
        /// Asks for confirmation; on confirm it hides the replace button, shows the inline
        /// indicator with a message and waits for DoDelete.
        /// </summary>
        public async void delete_Click()
        {
            var edel = await this.DisplayAlert(GlobalVariable.prompt, "您确定删除视频吗？", "确定", "取消");
            if (edel)
            {
                update.IsVisible = false;
                activityIndicator.IsRunning = true;
                activityIndicatorStack.IsVisible = true;
                msg.Text = "视频删除中";
                await DoDelete();
            }
        }
        async Task DoDelete()
        {
            // The short delay hands control back to the UI loop, so the indicator can be drawn
            // before the delete call runs on this thread.
            await Task.Delay(20);
            model.OldHttpPath = HttpPath;
            var deleteimgname = _fileUploadService.CustomerDeleteVideo(model);

            activityIndicator.IsRunning = false;
            activityIndicatorStack.IsVisible = false;
            string Message;
            if (deleteimgname.UploadStatus)
            {
                Message = "已删除";
                var page = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as ProfilesEditPage;
                if (page != null) page.RefreshPage();
            }
            else
            {
                Message = "删除失败";
            }
            // The page closes only after the alert is dismissed, whether the delete succeeded or
            // not.
            await this.DisplayAlert(GlobalVariable.prompt, Message, "确定");

            PropertiesHelper.PopModalPage(this);
        }
        public async void takeVideo_Click()
        {
            // Recording needs both a camera and video capture support; without either, an alert is
            // shown and nothing else changes.
            if (!CrossMedia.Current.IsCameraAvailable ||
            !CrossMedia.Current.IsTakeVideoSupported)
            {
                await this.DisplayAlert("错误", "不能取得摄像头", "OK");
                return;
            }
            // The global camera flag holds a fixed text while capture runs. It is cleared on back
            // press and after a recorded clip is read.
            GlobalVariable.Camera = "内存不足";
            var media = await CrossMedia.Current.TakeVideoAsync(new StoreVideoOptions
            {
                Name = "video.mp4",
                Directory = "DefaultVideos",
                Quality = VideoQuality.Medium, //录制视频的质量
                DesiredLength = TimeSpan.FromSeconds(10), //视频时间限制的长度
                DefaultCamera = CameraDevice.Front, //打开相机时默认的显示状态为前置摄像头
                PhotoSize = PhotoSize.Medium, //取的照片大小
                AllowCropping=true
            });

            // No media object means no video was produced, so the page stays as it was.
            if (media == null)
                return;
            _mediafile = media;
            TakeVideo();
        }
        /// <summary>
        /// Clears the camera flag; returning false keeps the default back behaviour.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            GlobalVariable.Camera = "";
            return false;
        }
        /// <summary>
        /// Hides the record button and shows a HUD, then reads the clip on a background task.
        /// Android clips of 2097152 bytes or more are compressed and handled here. For example, a 3
        /// MB Android clip takes the first branch, while a 1.5 MB Android clip or any iOS clip
        /// takes the second branch and finishes in _videoService_OnIosFinished.
        /// </summary>
        void TakeVideo()
        {
            takeVideo.IsVisible = false;

            Device.BeginInvokeOnMainThread(() =>
            {
                _helperService.ShowHUD("视频压缩中");
            });

            Task taskUploadImage = new Task(() =>
            {
                try
                {
                    var stream = _mediafile.GetStream();
                    var filearray = new byte[stream.Length];
                    string compressionPath = "";
                    // 2097152 is 2 × 1024 × 1024 bytes, the size from which Android clips are
                    // compressed.
                    if (Device.OS == TargetPlatform.Android && stream.Length >= 2097152)
                    {
                        //压缩
                        compressionPath = _videoService.VideoCompression(_mediafile.Path);
                        if (string.IsNullOrWhiteSpace(compressionPath))
                        {
                            _helperService.ShowMessage("压缩的视频路径为空");
                            _mediafile.Dispose();
                            stream.Dispose();
                            _helperService.HideHUD();
                            return;
                        }
                        // The compressed bytes replace the array sized from the original stream.
                        filearray = _videoService.GetFile(compressionPath);
                        if (filearray.Length == 0)
                        {
                            _helperService.ShowMessage("压缩的视频文件大小为空");
                            _mediafile.Dispose();
                            stream.Dispose();
                            _helperService.HideHUD();
                            return;
                        }
                        model.FileBytes = filearray;
                        // The name comes from the original recording path, not the compressed one;
                        // for example, ".../DefaultVideos/video.mp4" gives "video.mp4".
                        model.FileName = _mediafile.Path.Split('/').Last();
                        if (model.FileBytes.Length == 0)
                        {
                            _helperService.ShowMessage("获取视频失败");
                            _mediafile.Dispose();
                            stream.Dispose();
                            _helperService.HideHUD();
                            return;
                        }
                        _mediafile.Dispose();
                        stream.Dispose();
                        GlobalVariable.Camera = "";
                        // The players switch to the compressed file, its path is kept for deletion
                        // after upload, and upload and cancel appear.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            roundedVideoView.Source = compressionPath;
                            videoView.Source = compressionPath;
                            localfilepath = compressionPath;
                            _helperService.HideHUD();
                            activityIndicator.IsRunning = false;
                            activityIndicatorStack.IsVisible = false;
                            upload.IsVisible = true;
                            cancal.IsVisible = true;
                        });
                    }
                    else
                    {
                        // The bytes returned by GetFile are not used here. The result arrives
                        // through OnIosFinished, which this page subscribes to here and
                        // unsubscribes from in the handler.
                        compressionPath = _mediafile.Path;
                        _videoService.GetFile(_mediafile.Path);
                        _videoService.OnIosFinished += _videoService_OnIosFinished;
                        stream.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    _helperService.HideHUD();
                    _helperService.ShowMessage("请稍后在试");
                }

            }); taskUploadImage.Start();
        }

        /// <summary>
        /// Works on a new task. It expects the event data to carry a "value" byte array and a
        /// "path" string.
        /// </summary>
        void _videoService_OnIosFinished(object sender, Dictionary<string, object> e)
        {
            Task task = new Task(() =>
            {
                try
                {
                    // Unsubscribing first means each recording is handled once, and a later
                    // TakeVideo can subscribe again without a second call.
                    _videoService.OnIosFinished -= _videoService_OnIosFinished;
                    // This local named model holds only the bytes; this.model is the request that
                    // upload_Click checks.
                    var model = e["value"] as byte[];
                    string compressionPath = e["path"].ToString();

                    this.model.FileBytes = model;
                    // Like the Android branch, the name comes from the original recording path.
                    this.model.FileName = _mediafile.Path.Split('/').Last();


                    if (this.model.FileBytes.Length == 0)
                    {
                        _helperService.ShowMessage("获取视频失败");
                        _helperService.HideHUD();
                        return;
                    }
                    _mediafile.Dispose();
                    GlobalVariable.Camera = "";
                    // These are the same UI steps as the Android branch, but with the path
                    // reported by the event.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        roundedVideoView.Source = compressionPath;
                        videoView.Source = compressionPath;
                        localfilepath = compressionPath;
                        _helperService.HideHUD();
                        activityIndicator.IsRunning = false;
                        activityIndicatorStack.IsVisible = false;
                        upload.IsVisible = true;
                        cancal.IsVisible = true;
                    });

                }
                catch (Exception ex)
                {
                    _helperService.ShowMessage("请稍后在试");
                }
            });
            task.Start();
        }



        /// <summary>
        /// Passes the path straight through to the video service.
        /// </summary>
        string VideoCompression(string videopath)
        {
            return _videoService.VideoCompression(videopath);
        }

        void Play_Click(object sender, EventArgs arg)
        {
            // Both players are started; only the one for the current platform is in the layout.
            roundedVideoView.Start();
            videoView.Start();
        }

        async void Pause_Click(object sender, EventArgs arg)
        {
        }



        void Stop_Click(object sender, EventArgs arg)
        {
            // Stops both players, matching Play_Click.
            roundedVideoView.Stop();
            videoView.Stop();

        }
        async void MutiSwitch_Click(object sender, EventArgs arg)
        {
        }

        void ValueSlider_Click(object sender, EventArgs arg)
        {
        }

        /// <summary>
        /// Hides any HUD still shown and sets the Android bar colour for the page underneath.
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
            // Sets the Android bar colour used while this page is visible; OnDisappearing sets it
            // back.
            DependencyService.Get<IHelperService>().SetAndroidBar("#19e64dff");

        }
    }
}
