/*
 * Hosts the Xamarin.Forms application as the app's main activity. OnCreate sets the tab and
 * toolbar layouts, initializes Forms and its plugins, and stores the activity and window in static
 * fields. It then records the screen size in density-independent units on App, loads the App, and
 * starts Baidu push. Any exception during this startup is shown as a toast. Afterwards, unhandled
 * Android exceptions are logged through UserInfoService and marked handled.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Security;
using Java.Security;
using Android.OS;
using Android;
using Android.Widget;
using Android.Support.V4.Content;
using Supportv4App = Android.Support.V4.App;
using Android.Support.V4.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using DalvaTo.XamarinForm.Droid;
using DalvaTo.XamarinForm.Droid.Services;
using ScnViewGestures.Plugin.Forms.Droid.Renderers;
using Android.Graphics;
using Java.Util;
using DalvaTo.App.Service;
using Com.Baidu.Android.Pushservice;
using Android.Support.V7.Widget;
using Android.Telephony;
using Android.Provider;
using Android.Database;

namespace DalvaTo.XamarinForm.Droid
{
    [Activity(Label = "约唱吧", Icon = "@drawable/logo", Theme = "@style/MainTheme.Base", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Navigation | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.SmallestScreenSize, Name = "com.DalvaTo.fennovia.MainActivity")]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// These static fields are assigned in OnCreate and stay null until it runs. The window
        /// field is only assigned on Lollipop or later.
        /// </summary>
        public static Context context;
        public static Android.Views.Window window;
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                // These layouts are set before base.OnCreate, because the Forms activity reads
                // them while it is created.
                TabLayoutResource = Resource.Layout.Tabbar;
                ToolbarResource = Resource.Layout.Toolbar;
                base.OnCreate(bundle);

                // Forms has to be initialized before the plugin initializers and before
                // LoadApplication.
                Xamarin.Forms.Forms.Init(this, bundle);
                ViewGesturesRenderer.Init();
                Xamarin.FormsBaiduMaps.Init(null);
                PaymentService.Init(this);

                context = this;
                // If SDK version is 21 or greater
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                {
                    window = Window;
                    window.SetStatusBarColor(Android.Graphics.Color.White); // Sets status bar color

                }

                int widthPixels = Resources.DisplayMetrics.WidthPixels;
                int heightPixels = Resources.DisplayMetrics.HeightPixels;
                float density = Resources.DisplayMetrics.Density;
                // Half a pixel is subtracted before dividing by density. For example, 1080 pixels
                // at density 3 gives (1080 - 0.5) / 3 ≈ 359.83.
                App.ScreenWidth = ((float)widthPixels - 0.5f) / density;
                App.ScreenHeight = ((float)heightPixels - 0.5f) / density;

                LoadApplication(new App());
                // Registration results from this call reach BaiduPush.OnBind later.
                PushManager.StartWork(this, PushConstants.LoginTypeApiKey, "YOUR_BAIDU_PUSH_API_KEY");
                // The handler is attached only after the app has loaded, so exceptions thrown
                // earlier in OnCreate reach the catch block instead.
                AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            // Setting Handled to true stops this exception from ending the process after it has
            // been logged.
            UserInfoService u = new UserInfoService();
            u.SetLog("Android:" + e.Exception.Message);
            e.Handled = true;
        }

        /// <summary>
        /// The ConfigChanges listed on the activity stop it from being recreated on rotation and
        /// similar changes, and this override just defers to the base.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }
    }

}
