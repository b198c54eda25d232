/*
 * A page for choosing, cropping and uploading or deleting a profile image. The constructor shows
 * any existing image path and offers either camera and gallery buttons or an update button. Taking
 * or picking a photo stores its bytes and name in the shared request model, then InitCutBox sizes
 * a square crop box and its overlay to the image as displayed. Pan and pinch gestures move and
 * scale the box inside that overlay. On upload the box becomes fractions of the displayed size, is
 * sent as a create or update call, and the caller is refreshed before this page is popped.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Page = DalvaTo.XamarinForm.Model.EnumDefine.Page;
namespace DalvaTo.XamarinForm.Views
{
    public partial class UploadPage_Head : ContentPage
    {
        /// <summary>
        /// Both services are resolved from DependencyService in the constructor rather than
        /// injected.
        /// </summary>
        private readonly IFileUploadService _fileUploadService;
        private readonly IImageService _imageService;
        /// <summary>
        /// One request model is reused across capture, upload and delete; a non-empty FileName is
        /// the only signal that a photo has been chosen.
        /// </summary>
        ImageUploadRequestModel model = new ImageUploadRequestModel();
        /// <summary>
        /// Raw bytes of the chosen photo, read by InitCutBox to learn the image's pixel size.
        /// </summary>
        byte[] bytes;
        /// <summary>
        /// An empty path means no existing image: it selects the create call over the update call
        /// and decides which buttons start visible.
        /// </summary>
        string HttpPath = "";
        Page page;
        public UploadPage_Head(string HttpPath, Page page)
        {
            this._fileUploadService = DependencyService.Get<IFileUploadService>();
            this._imageService = DependencyService.Get<IImageService>();
            InitializeComponent();
            InitControls();
            InitButtons(HttpPath, page);
            // Starting at 1 lets the pan clamps use the unscaled box size before any pinch
            // happens.
            CurrentScale = 1;
            //添加拖动事件
            var pan = new PanGestureRecognizer();
            pan.PanUpdated += PanGesture_PanUpdated;
            AbsoluteLayout.GestureRecognizers.Add(pan);
            //添加缩放事件
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            AbsoluteLayout.GestureRecognizers.Add(pinch);
        }
        /// <summary>
        /// Translation committed at the end of the last pan; TotalX and TotalY are relative to the
        /// current gesture's start, so they are added to these.
        /// </summary>
        double NewX { get; set; }
        double NewY { get; set; }
        void PanGesture_PanUpdated(object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Running:
                    // Keeps the box inside the overlay, e.g. overlay 300 wide, box 200 at scale 1
                    // gives a limit of 100, so NewX 50 plus TotalX 80 is clamped from 130 to 100,
                    // and any negative sum becomes 0.
                    Imageborder.TranslationX = Math.Min(Math.Max(0, NewX + e.TotalX), Math.Abs(AbsoluteLayout.Width - Imageborder.Width * CurrentScale));
                    Imageborder.TranslationY = Math.Min(Math.Max(0, NewY + e.TotalY), Math.Abs(AbsoluteLayout.Height - Imageborder.Height * CurrentScale));
                    break;
                case GestureStatus.Completed:
                    // Committing here makes the next pan continue from where the box was left.
                    NewX = Imageborder.TranslationX;
                    NewY = Imageborder.TranslationY;
                    break;
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Passes a colour string to the helper service's SetAndroidBar; OnAppearing passes
            // another, so the bar differs only while this page is shown.
            DependencyService.Get<IHelperService>().SetAndroidBar("#ff4654");

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            DependencyService.Get<IHelperService>().SetAndroidBar("#19e64dff");
        }
        /// <summary>
        /// StartScale holds the box scale captured when a pinch starts and weights each scale
        /// increment.
        /// </summary>
        double StartScale { get; set; }
        double CurrentScale { get; set; }
        double XOffset { get; set; }
        double YOffset { get; set; }
        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (e.Status == GestureStatus.Started)
            {
                StartScale = Imageborder.Scale;
                // Anchoring at the top-left makes scaling grow right and down from the
                // translation, which matches GetCutSize adding Width times CurrentScale to
                // TranslationX.
                Imageborder.AnchorX = 0;
                Imageborder.AnchorY = 0;
            }
            if (e.Status == GestureStatus.Running)
            {
                // Each update adds its scale change, e.g. StartScale 1 and e.Scale 1.05 raise
                // CurrentScale by 0.05.
                CurrentScale += (e.Scale - 1) * StartScale;
                CurrentScale = Math.Max(1, CurrentScale);
                // Upper bound is the smaller overlay side over the box width, e.g. overlay 300 by
                // 250 with a 200 box gives 1.25, so the scaled box stays 250 at most.
                CurrentScale = Math.Min(Math.Min(AbsoluteLayout.Width, AbsoluteLayout.Height) / Imageborder.Width, CurrentScale);
                Imageborder.Scale = CurrentScale;
                // Re-clamps using the committed NewX and NewY, so a growing box is pushed back
                // inside the overlay.
                Imageborder.TranslationX = Math.Min(Math.Max(0, NewX), Math.Abs(AbsoluteLayout.Width - Imageborder.Width * CurrentScale));
                Imageborder.TranslationY = Math.Min(Math.Max(0, NewY), Math.Abs(AbsoluteLayout.Height - Imageborder.Height * CurrentScale));
            }
            if (e.Status == GestureStatus.Completed)
            {
                XOffset = Imageborder.TranslationX;
                YOffset = Imageborder.TranslationY;
            }
        }
        private void InitControls()
        {
            // Each control gets a tap recognizer whose command simply calls the matching click
            // handler.
            takePhoto.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    takePhoto_Click();
                }),
                CommandParameter = takePhoto
            });
            pickPhoto.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    pickPhoto_Click();
                }),
                CommandParameter = pickPhoto
            });
            upload.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    upload_Click();
                }),
                CommandParameter = upload
            });
            cancal.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    cancal_Click();
                }),
                CommandParameter = cancal
            });
            update.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    update_Click();
                }),
                CommandParameter = update
            });
        }
        /// <summary>
        /// Also called by cancel to restore the initial state; the image source is set to the path,
        /// which is empty when there is none.
        /// </summary>
        private void InitButtons(string HttpPath, Page page)
        {
            this.page = page;
            this.HttpPath = HttpPath;
            Image.Source = HttpPath;
            // Without a path the capture buttons show directly; with one, only update shows, and
            // tapping it reveals them.
            if (string.IsNullOrEmpty(HttpPath))
            {
                takePhoto.IsVisible = true;
                pickPhoto.IsVisible = true;
            }
            else
            {
                update.IsVisible = true;
            }
        }
        public void ImageStack_Click()
        {
            btns.IsVisible = !btns.IsVisible;
        }
        public async void upload_Click()
        {
            // FileName is set only after a photo is taken or picked, so a tap before that does
            // nothing.
            if (!string.IsNullOrEmpty(model.FileName))
            {
                upload.IsVisible = false;
                cancal.IsVisible = false;
                activityIndicatorStack.IsVisible = true;
                msg.Text = "头像上传中";
                this.activityIndicator.IsRunning = true;
                await DoUpload();
            }
        }
        /// <summary>
        /// Fractions of the displayed image size, e.g. displayed width 300, TranslationX 30 and box
        /// 200 at scale 1.2 give StartX 0.1 and EndX 0.9. StaticVariable must already be set by
        /// InitCutBox.
        /// </summary>
        public PictureLocation GetCutSize()
        {
            return new PictureLocation()
            {
                StartX = Imageborder.TranslationX / StaticVariable.Width,
                StartY = Imageborder.TranslationY / StaticVariable.Height,
                EndX = (Imageborder.TranslationX + Imageborder.Width * CurrentScale) / StaticVariable.Width,
                EndY = (Imageborder.TranslationY + Imageborder.Height * CurrentScale) / StaticVariable.Height,
            };
        }
        /// <summary>
        /// Hides the crop overlay and restores the start buttons; the model keeps the earlier bytes
        /// and file name.
        /// </summary>
        void cancal_Click()
        {
            upload.IsVisible = false;
            cancal.IsVisible = false;
            AbsoluteLayout.IsVisible = false;
            InitButtons(HttpPath, page);
        }
        async System.Threading.Tasks.Task DoUpload()
        {
            try
            {
                // The short delay yields to the UI before the service call, which returns its
                // response directly and so blocks this thread.
                await System.Threading.Tasks.Task.Delay(20);
                //圖片尺寸轉換成百分比 圖片分辨率和顯示圖片分辨率會有不同所以使用百分比
                model.location = GetCutSize();
                ImageUploadResponseModel response;
                // No existing path means a new image; otherwise the old path goes with the request
                // so it can be replaced.
                if (string.IsNullOrEmpty(HttpPath))
                {
                    response = _fileUploadService.CustomerUploadImage(model);
                }
                else
                {
                    model.OldHttpPath = HttpPath;
                    response = _fileUploadService.CustomerUpdateImage(model);
                }
                this.activityIndicator.IsRunning = false;
                activityIndicatorStack.IsVisible = false;
                string message;
                if (response.UploadStatus)
                {
                    message = "上传成功";
                    if (page == Page.ProfilesEditPage)
                    {
                        // Takes the page on top of the main navigation stack; the as-cast yields
                        // null when it is another type, and then no refresh happens.
                        ProfilesEditPage profilesEditPage = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as ProfilesEditPage;
                        if (profilesEditPage != null)
                        {
                            profilesEditPage.RefreshPage();
                        }
                    }
                    if (page == Page.SimpleNewPersonalInfo)
                    {
                        SimpleNewPersonalInfo simpleNewPersonalInfo = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as SimpleNewPersonalInfo;
                        if (simpleNewPersonalInfo != null)
                        {
                            simpleNewPersonalInfo.RefreshPage();
                        }
                    }
                    App.leftPage.RefreshPage();
                }
                else
                {
                    message = "上传失败";
                }
                // The page is popped after the alert whether the upload succeeded or failed; an
                // exception shows its message and leaves the page open.
                await DisplayAlert(GlobalVariable.prompt, message, "确定");
                PropertiesHelper.PopModalPage(this);
            }
            catch (Exception ex)
            {
                await DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }
        /// <summary>
        /// Swaps the update button for the camera and gallery buttons, which then lead into the
        /// same crop flow.
        /// </summary>
        public void update_Click()
        {
            update.IsVisible = false;
            takePhoto.IsVisible = true;
            pickPhoto.IsVisible = true;
        }
        public async void delete_Click()
        {
            // Nothing happens unless the user confirms the dialog.
            var tf = await DisplayAlert(GlobalVariable.prompt, "您确定删除图片吗？", "确定", "取消");
            if (tf)
            {
                update.IsVisible = false;
                activityIndicatorStack.IsVisible = true;
                msg.Text = "头像删除中";
                this.activityIndicator.IsRunning = true;
                try
                {
                    // Errors from DoDelete are caught here, where the indicator is stopped before
                    // the message is shown.
                    await DoDelete();
                }
                catch (Exception ex)
                {
                    this.activityIndicator.IsRunning = false;
                    activityIndicatorStack.IsVisible = false;
                    await DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
                }
            }
        }
        async System.Threading.Tasks.Task DoDelete()
        {
            await System.Threading.Tasks.Task.Delay(20);
            // The delete request identifies the image only by the existing path held by this page.
            model.OldHttpPath = HttpPath;
            var response = _fileUploadService.CustomerDeleteImage(model);
            this.activityIndicator.IsRunning = false;
            activityIndicatorStack.IsVisible = false;
            string message;
            if (response.UploadStatus)
            {
                message = "已删除";
                if (page == Page.ProfilesEditPage)
                {
                    ProfilesEditPage profilesEditPage = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as ProfilesEditPage;
                    if (profilesEditPage != null)
                    {
                        profilesEditPage.RefreshPage();
                    }
                }
                if (page == Page.SimpleNewPersonalInfo)
                {
                    SimpleNewPersonalInfo simpleNewPersonalInfo = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as SimpleNewPersonalInfo;
                    if (simpleNewPersonalInfo != null)
                    {
                        simpleNewPersonalInfo.RefreshPage();
                    }
                }
            }
            else
            {
                message = "删除失败";
            }
            await DisplayAlert(GlobalVariable.prompt, message, "确定");
            PropertiesHelper.PopModalPage(this);
        }
        /// <summary>
        /// Takes a photo, loads it into the model and opens the crop box; the page state is
        /// unchanged when the camera is unavailable or the capture is cancelled.
        /// </summary>
        public async void takePhoto_Click()
        {
            if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable || !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
            {
                await DisplayAlert("No Camera", ":( No camera avaialble.", "OK");
                return;
            }
            // GlobalVariable.Camera is set for the duration of the capture and cleared after a
            // successful load or on back press.
            GlobalVariable.Camera = "内存不足";
            var file = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
            {
                Directory = "Sample",
                Name = "picture.jpg",
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small,
            });
            // Plugin.Media returns null when the user cancels the camera.
            if (file == null)
                return;
            try
            {
                var stream = file.GetStream();
                // The buffer is sized to the full stream length so the bytes can be both uploaded
                // and measured.
                bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                model.FileBytes = bytes;
                // Only the last segment after '/' in the path becomes the upload file name.
                model.FileName = file.Path.Split('/').Last();
                model.Type = UploadType.ProfilesImage;
                takePhoto.IsVisible = false;
                pickPhoto.IsVisible = false;
                // The image loads from the file path, so it is set before the media file is
                // disposed.
                Image.Source = ImageSource.FromFile(file.Path);
                file.Dispose();
                // InitCutBox must run after bytes is set, as it measures those bytes.
                InitCutBox();
                GlobalVariable.Camera = "";
            }
            catch (Exception)
            {
            }
        }
        protected override bool OnBackButtonPressed()
        {
            GlobalVariable.Camera = "";
            // Returning false lets the default back handling proceed after the flag is cleared.
            return false;
        }
        public async void pickPhoto_Click()
        {
            if (!Plugin.Media.CrossMedia.Current.IsPickPhotoSupported)
            {
                await DisplayAlert("Photos Not Supported", ":( Permission not granted to photos.", "OK");
                return;
            }
            var file = await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions
            {
                CompressionQuality = 60,
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium
            });
            if (file == null)
                return;
            var stream = file.GetStream();
            bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            model.FileBytes = bytes;
            model.FileName = file.Path.Split('/').Last();
            model.Type = UploadType.ProfilesImage;
            takePhoto.IsVisible = false;
            pickPhoto.IsVisible = false;
            // The stream factory opens a fresh stream and disposes the media file when the image
            // source reads it.
            Image.Source = ImageSource.FromStream(() =>
            {
                var stream2 = file.GetStream();
                file.Dispose();
                return stream2;
            });
            InitCutBox();
        }
        void InitCutBox()
        {
            // The box restarts at 200 by 200 at the top-left each time a new photo is chosen.
            AbsoluteLayout.IsVisible = true;
            Imageborder.WidthRequest = 200;
            Imageborder.HeightRequest = 200;
            Imageborder.TranslationX = 0;
            Imageborder.TranslationY = 0;
            upload.IsVisible = true;
            cancal.IsVisible = true;
            //计算图片的实际高宽后给背景设置高宽
            double Width = 0;
            double Height = 0;
            var sz = _imageService.GetImageSizeByByte(bytes);
            // Fits the image inside the view, e.g. image 1000 by 500 in a 300 by 300 view: 3.33
            // exceeds 1.67, so width 300 and height 150.
            if ((sz.Width / Image.Width) > (sz.Height / Image.Height))
            {
                Width = Image.Width;
                Height = sz.Height * Image.Width / sz.Width;
            }
            else
            {
                Width = sz.Width * Image.Height / sz.Height;
                Height = Image.Height;
            }
            //持久化用来截取用户截取的区域
            if (Imageborder.WidthRequest > Width)
            {
                Imageborder.WidthRequest = Width;
                Imageborder.HeightRequest = Width;
            }
            if (Imageborder.HeightRequest > Height)
            {
                Imageborder.WidthRequest = Height;
                Imageborder.HeightRequest = Height;
            }
            // Saved for GetCutSize, which divides the box position by these sizes.
            StaticVariable.Width = Width;
            StaticVariable.Height = Height;
            // Sizing the overlay to the displayed image makes the pan and pinch clamps keep the
            // box on the image.
            AbsoluteLayout.WidthRequest = Width;
            AbsoluteLayout.HeightRequest = Height;
        }
        async void OnTapped(object sender, EventArgs eventArgs)
        {
            // Tapping closes the page without uploading anything.
            PropertiesHelper.PopModalPage(this);
        }
    }
}
