// Stand-in for Android.Content.Context: starts activities (an intent naming an activity class
// creates it and runs OnCreate on the main thread), hands out system services, sends broadcasts;
// other intents (dial, view, install) are logged on DeviceScreen. Folders come from settings:
// DALVATO_DEVICE_DIR (the app's own files), DALVATO_EXTERNAL_DIR (external storage).
using System;
using Android.StandIn;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        /// <summary>The app's private files folder.</summary>
        public virtual Java.IO.File FilesDir => DeviceFolder("DALVATO_DEVICE_DIR", "files");

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return name == "vibrator" ? new Android.OS.Vibrator() : null;
        }

        public virtual void SendBroadcast(Intent intent)
        {
            DeviceScreen.Add("broadcast: " + intent);
        }

        public virtual void StartActivity(Intent intent)
        {
            if (intent.Component != null && typeof(Android.App.Activity).IsAssignableFrom(intent.Component))
            {
                var type = intent.Component;
                MainThread.Post(() => ((Android.App.Activity)Activator.CreateInstance(type)).Start(null));
                return;
            }
            DeviceScreen.Add((intent.Action == Intent.ActionDial ? "dial: " : "activity: ") + intent);
        }

        internal static Java.IO.File DeviceFolder(string setting, string name)
        {
            var path = System.Environment.GetEnvironmentVariable(setting);
            if (string.IsNullOrEmpty(path))
                path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DalvaTo.device", name);
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}
