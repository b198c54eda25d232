/*
 * Lets the user take or pick one photo and upload it as new, replace an existing picture, or
 * delete one, all as a modal page. The constructor chooses the mode: an index of -1 means
 * upload-only, and otherwise the existing files are shown either in the single Image or as one
 * Image per file inside PicFlip. takePhoto_Click and pickPhoto_Click fill the shared model with
 * the photo bytes and file name. upload_Click and delete_Click then send that model through the
 * file upload service, using PicFlip.Current to choose the old path. They refresh the profile page
 * underneath and close this page. Visibility flags on the buttons act as the page's state between
 * these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Newtonsoft.Json;
using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace DalvaTo.XamarinForm.Views
{
	public partial class UploadPage_Picture : ContentPage
	{
		private readonly IFileUploadService _fileUploadService;
	    /// <summary>
	    /// Existing pictures to show. It is read by index with no bounds check, so in update mode
	    /// it must hold at least one item.
	    /// </summary>
	    private List<AdjuctModel> files;
        /// <summary>
        /// Only checked against -1 to choose new-upload versus update behaviour. Which file is
        /// replaced or deleted comes from PicFlip.Current, not from this value.
        /// </summary>
        private int index;
        private MediaFile _mediaFile;
		public UploadPage_Picture(List<AdjuctModel> files,int index)
		{
		    this.files = files;
            this.index = index;
			_fileUploadService = DependencyService.Get<IFileUploadService>();
			InitializeComponent ();
			InitControls ();
			if (index == -1)
			{
                InitButtons(null);
			    PicFlip.IsVisible = false;
			    Image.IsVisible = true;
			}
		    else
		    {
		        // A single picture bypasses the flip view. With several, AddPics must run before
		        // reading PicFlip.Current, because InitButtons uses the current child's path.
		        if (this.files.Count == 1)
		        {
                    InitButtons(this.files[0].HttpPath);
		            PicFlip.IsVisible = false;
		            Image.IsVisible = true;
                }
		        else
		        {
		            AddPics();
                    InitButtons(files[PicFlip.Current].HttpPath);
                    // Only the first flip child gets a source in AddPics. The others are loaded
                    // when the flip asks for them through this handler.
                    PicFlip.IndexRequired += PicFlipOnIndexRequired;
                }
		    }
		}

    

        /// <summary>
        /// Sets the Android bar colour while the page is hidden; OnAppearing sets a different one
        /// while it is shown.
        /// </summary>
        protected override void OnDisappearing()
	    {
            base.OnDisappearing();
	        DependencyService.Get<IHelperService>().SetAndroidBar("#ff4654");
	    }

	    protected override void OnAppearing()
	    {
            base.OnAppearing();
	        DependencyService.Get<IHelperService>().SetAndroidBar("#19e64dff");
	    }

	    /// <summary>
	    /// Loads the requested child's image on demand from the file at the same position, and
	    /// switches the visible buttons to update/delete.
	    /// </summary>
	    private void PicFlipOnIndexRequired(object sender, AsNum.XFControls.Flip.IndexRequestEventArgs indexRequestEventArgs)
	    {
	        ((Image)PicFlip.Children[indexRequestEventArgs.Index]).Source = files[indexRequestEventArgs.Index].HttpPath;
	        upload.IsVisible = false;
	        cancal.IsVisible = false;
	        takePhoto.IsVisible = false;
	        pickPhoto.IsVisible = false;
	        update.IsVisible = true;
	        delete.IsVisible = true;
        }


        /// <summary>
        /// Builds one black-backed, aspect-fit Image per file, each toggling the button panel when
        /// tapped. Only child 0 gets a source here. Nothing is added for a null or empty list, and
        /// the indexed line after the loop is inside that same check.
        /// </summary>
        private void AddPics()
        {
            if (files!=null && files.Any())
            {
                foreach (var item in files)
                {
                    var img = new Image()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
               
                        Aspect = Aspect.AspectFit,
                        BackgroundColor = Color.Black

                    };
                    var Tap = new TapGestureRecognizer
                    {
                        Command = new Command(o =>
                        {
                            ImageStack_Click();
                        }),
                        CommandParameter = img
                    };
                    img.GestureRecognizers.Add(Tap);
                    PicFlip.Children.Add(img);
                }
                ((Image)PicFlip.Children[0]).Source = files[0].HttpPath;

            }
        }

	    /// <summary>
	    /// Shared request. The photo handlers fill FileBytes, FileName and Type, and the upload and
	    /// delete paths add OldHttpPath. Because upload_Click requires a FileName, an upload needs
	    /// a photo taken or picked first.
	    /// </summary>
	    private ImageUploadRequestModel model = new ImageUploadRequestModel();

        /// <summary>
        /// Routes taps on each named control to its handler. Each command ignores its parameter.
        /// </summary>
        private void InitControls()
		{
			var tab1 = new TapGestureRecognizer {
				Command = new Command(o => {
					this.takePhoto_Click();
				}),
				CommandParameter = takePhoto
			};
			takePhoto.GestureRecognizers.Add (tab1);

			var tab2 = new TapGestureRecognizer {
				Command = new Command(o => {
					this.pickPhoto_Click();
				}),
				CommandParameter = pickPhoto
			};
			pickPhoto.GestureRecognizers.Add (tab2);

			var tab3 = new TapGestureRecognizer
			{
				Command = new Command(o => {
					this.upload_Click();
				}),
				CommandParameter = upload
			};
			upload.GestureRecognizers.Add(tab3);

		    var tab4 = new TapGestureRecognizer
		    {
		        Command = new Command(o => {
		            this.cancal_Click();
		        }),
		        CommandParameter = cancal
		    };
		    cancal.GestureRecognizers.Add(tab4);

		    var tab5 = new TapGestureRecognizer
		    {
		        Command = new Command(o =>
		        {
                    this.update_Click();
		        }),
		        CommandParameter = update
		    };
		    update.GestureRecognizers.Add(tab5);

		    var tab6 = new TapGestureRecognizer
		    {
                Command = new Command(o =>
                {
                    this.delete_Click();
                }),
                CommandParameter = delete
            };
		    delete.GestureRecognizers.Add(tab6);
            
            var tab7 = new TapGestureRecognizer {
				Command = new Command(o => {
					this.ImageStack_Click();
				}),
				CommandParameter = ImageStack
			};
			ImageStack.GestureRecognizers.Add (tab7);
        }

		/// <summary>
		/// Assigns the path to Image even when it is null or empty. An empty path means nothing to
		/// edit, so the panel and the two capture buttons are shown; otherwise update and delete
		/// are offered.
		/// </summary>
		private void InitButtons(string HttpPath)
		{
			Image.Source = HttpPath;
			if (string.IsNullOrEmpty (HttpPath))
			{
				btns.IsVisible = true;
				takePhoto.IsVisible = true;
				pickPhoto.IsVisible = true;
			} else
			{
				update.IsVisible = true;
				delete.IsVisible = true;
			}
		}

		public void ImageStack_Click()
		{
			btns.IsVisible = !btns.IsVisible;
		}

		/// <summary>
		/// Abandons a newly chosen photo in update mode. With one file, Image returns to that
		/// file's path; with several, the flip view replaces Image again.
		/// </summary>
		private void cancal_Click()
		{
			upload.IsVisible = false;
			cancal.IsVisible = false;
			update.IsVisible = true;
			delete.IsVisible = true;
			if (files.Count == 1)
			{
				Image.Source = files[0].HttpPath;
			}
			else
			{
				Image.IsVisible = false;
				PicFlip.IsVisible = true;
			}
		}


		/// <summary>
		/// A tap with no captured or picked photo does nothing.
		/// </summary>
		public async void upload_Click()
		{
			if (!string.IsNullOrEmpty(model.FileName))
			{
				upload.IsVisible = false;
				cancal.IsVisible = false;
				activityIndicatorStack.IsVisible = true;
				msg.Text = "照片上传中";
				activityIndicator.IsRunning = true;
				await DoUpload();
			}
		}

		private async Task DoUpload()
		{
			// Awaiting returns control to the UI loop, so the indicator set just before can be
			// drawn before the blocking service calls below.
			await Task.Delay(20);
			try {
			    ImageUploadResponseModel response;
                if (index == -1)
                {
                    response = _fileUploadService.CustomerUploadImage(model);
                }
                else
                {
                    // In update mode the picture shown in the flip view is the one replaced.
                    model.OldHttpPath = files[PicFlip.Current].HttpPath;
                    response = _fileUploadService.CustomerUpdateImage(model);
                }
                activityIndicator.IsRunning = false;
                activityIndicatorStack.IsVisible = false;
                var textToShow = "";
                if (response.UploadStatus)
                {
                    textToShow = "上传成功";
                    // The modal page is not part of NavigationStack, so the last entry is the page
                    // below it. That page is refreshed only if it is a ProfilesEditPage.
                    var profilesEditPage = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as ProfilesEditPage;
                    if (profilesEditPage != null)
                    {
                        profilesEditPage.RefreshPage();
                    }
                }
                else
                {
                    textToShow = "上传失败";

                }
                await DisplayAlert(GlobalVariable.prompt, textToShow, "确定");
                // The page closes after the alert whether the upload succeeded or failed.
                PropertiesHelper.PopModalPage(this);
			} catch (Exception E)
			{
				DependencyService.Get<IHelperService>().ShowMessage("请稍后在试");
				
			}
		  
		}

		/// <summary>
		/// Moves from viewing to choosing a replacement photo. Upload appears once a photo is taken
		/// or picked.
		/// </summary>
		public void update_Click()
		{
			update.IsVisible = false;
			delete.IsVisible = false;
			takePhoto.IsVisible = true;
			pickPhoto.IsVisible = true;
		}

		/// <summary>
		/// Acts only after the user confirms. If DoDelete throws, the indicator is stopped and
		/// update/delete are shown again so the user can retry.
		/// </summary>
		public async void delete_Click()
		{
		    var isok = await DisplayAlert(GlobalVariable.prompt, "您确定删除图片吗？", "确定", "取消");
		    if (isok)
		    {
                update.IsVisible = false;
                delete.IsVisible = false;
                activityIndicatorStack.IsVisible = true;
                msg.Text = "照片删除中";
                activityIndicator.IsRunning = true;
                try
                {
                    await DoDelete();
                }
                catch (Exception)
                {
                    activityIndicator.IsRunning = false;
                    activityIndicatorStack.IsVisible = false;
                    update.IsVisible = true;
                    delete.IsVisible = true;
                    DependencyService.Get<IHelperService>().ShowMessage("请稍后在试");
                }
            }
        }

		/// <summary>
		/// Deletes the picture at PicFlip.Current with the same refresh-and-close pattern as
		/// DoUpload. Exceptions are not caught here and reach delete_Click.
		/// </summary>
		private async Task DoDelete()
		{
			await Task.Delay(20);
		    model.OldHttpPath = files[PicFlip.Current].HttpPath;
		    var  response = _fileUploadService.CustomerDeleteImage(model);
            activityIndicator.IsRunning = false;
		    activityIndicatorStack.IsVisible = false;
            string textToShow;
			if (response.UploadStatus)
			{
				textToShow = "已删除";
				var profilesEditPage = App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 1] as ProfilesEditPage;
				if (profilesEditPage != null)
				{
					profilesEditPage.RefreshPage();
				}
			} else
			{
				textToShow = "删除失败";
		
			}
			await DisplayAlert(GlobalVariable.prompt, textToShow, "确定");
            PropertiesHelper.PopModalPage(this);
		}

		public async void takePhoto_Click()
		{
			try
			{
				if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
				{
					await DisplayAlert("摄像头错误", "不能取得摄像头", "OK");
					return;
				}
				// Set before the camera opens and cleared only after a photo is processed.
				// OnBackButtonPressed also clears it, because a cancelled photo returns early and
				// any exception is swallowed below.
				GlobalVariable.Camera = "内存不足";
				var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
					Directory = "Sample",
					Name = "picture.jpg",
					PhotoSize = PhotoSize.Small
				});


				if (file == null)
					return;
				
				_mediaFile = file;
				var stream = file.GetStream();
				// The whole photo is held in memory as the upload payload, sized from the stream
				// length.
				var bytes = new byte[stream.Length];
				stream.Read(bytes, 0, bytes.Length);
				model.FileBytes = bytes;
				// Keeps the last path segment, e.g. ".../Sample/picture.jpg" gives "picture.jpg".
				model.FileName = file.Path.Split('/').Last();
				model.Type = UploadType.CustomerPortraits;

				PicFlip.IsVisible = false;
				takePhoto.IsVisible = false;
				pickPhoto.IsVisible = false;
				// The preview comes from the saved file path, so the media file and stream can be
				// disposed right after.
				Image.Source = ImageSource.FromFile (file.Path);
                file.Dispose();
			    stream.Dispose();
				Image.IsVisible = true;
				upload.IsVisible = true;
                GlobalVariable.Camera = "";
                // Cancel exists only in update mode; a new upload has no earlier picture to return
                // to.
                if (index != -1)
				{
					cancal.IsVisible = true;
				}
				
			} catch (Exception E)
			{
			}
		    
		}

	    /// <summary>
	    /// Returning false keeps the default back behaviour after clearing the camera flag.
	    /// </summary>
	    protected override bool OnBackButtonPressed()
	    {
	        GlobalVariable.Camera = "";
	        return false;
	    }

        /// <summary>
        /// Same flow as takePhoto_Click for a gallery photo, compressed to quality 60 at medium
        /// size, but without the camera flag or a try/catch.
        /// </summary>
        public async void pickPhoto_Click()
		{
			if (!CrossMedia.Current.IsPickPhotoSupported)
			{
				await DisplayAlert ("Photos Not Supported", ":( Permission not granted to photos.", "OK");
				return;
			}
			var file = await CrossMedia.Current.PickPhotoAsync (new PickMediaOptions {
				CompressionQuality = 60,
				PhotoSize = PhotoSize.Medium
			});
			

			if (file == null)
				return;
			var stream = file.GetStream();
			var bytes = new byte[stream.Length];
			stream.Read(bytes, 0, bytes.Length);
			model.FileBytes = bytes;
			model.FileName = file.Path.Split('/').Last();
			model.Type = UploadType.CustomerPortraits;

			PicFlip.IsVisible = false;
			takePhoto.IsVisible = false;
			pickPhoto.IsVisible = false;
			// The factory reopens the file stream when the image loads and disposes the media file
			// then, so the file stays open until the preview is drawn.
			Image.Source = ImageSource.FromStream (() => {
				var streamdata = file.GetStream ();
				file.Dispose ();
				return streamdata;
			});

			Image.IsVisible = true;
			upload.IsVisible = true;
			if (index != -1)
			{
				cancal.IsVisible = true;
			}
		}

		/// <summary>
		/// Closes this modal page without uploading.
		/// </summary>
		async void OnTapped (object sender, EventArgs eventArgs)
		{
			PropertiesHelper.PopModalPage(this);
		}
	}
}
