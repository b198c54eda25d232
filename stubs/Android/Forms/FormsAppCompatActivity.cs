// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity and Forms.Init: Init hands
// Forms the device's platform services; LoadApplication makes the app current, starts it and puts
// its main page on the screen (the screen stand-in, Screen.Current).
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            Screen.Current = new Screen(application);
            application.SendStart();
            Screen.Current.Render();
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            if (IsInitialized) return;
            // The main looper's synchronization context, as on Android: awaits in the app's handlers come back to the main thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new Platform.Android.MainThreadContext());
            Device.PlatformServices = new Platform.Android.AndroidPlatformServices(activity);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResourcesProvider>();
            IsInitialized = true;
        }
    }
}
