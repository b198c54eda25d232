// Stand-in for Android.OS: the build version, the bundle, external storage (setting
// DALVATO_EXTERNAL_DIR), Handler and Message on the main thread, the process, the vibrator.
using System;
using System.Collections.Generic;
using Android.StandIn;

namespace Android.OS
{
    public enum BuildVersionCodes { Lollipop = 21, P = 28 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public class Bundle : Java.Lang.Object { }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => Android.Content.Context.DeviceFolder("DALVATO_EXTERNAL_DIR", "external");
    }

    public class Message : Java.Lang.Object
    {
        public Java.Lang.Object Obj { get; set; }
    }

    /// <summary>Runs its messages and posted actions on the main thread.</summary>
    public class Handler : Java.Lang.Object
    {
        readonly Action<Message> handler;
        readonly Dictionary<Action, List<IDisposable>> delayed = new Dictionary<Action, List<IDisposable>>();

        public Handler() { }
        public Handler(Action<Message> handler) { this.handler = handler; }

        public bool SendMessage(Message msg)
        {
            MainThread.Post(() => handler?.Invoke(msg));
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            lock (delayed)
            {
                if (!delayed.TryGetValue(action, out var timers)) delayed[action] = timers = new List<IDisposable>();
                IDisposable timer = null;
                timer = MainThread.PostDelayed(() =>
                {
                    lock (delayed) timers.Remove(timer);
                    action();
                }, delayMillis);
                timers.Add(timer);
            }
            return true;
        }

        public void RemoveCallbacks(Action action)
        {
            lock (delayed)
            {
                if (!delayed.TryGetValue(action, out var timers)) return;
                foreach (var timer in timers) timer.Dispose();
                timers.Clear();
            }
        }
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;

        /// <summary>The app's own process ends: the device marks it exited (the host process goes on).</summary>
        public static void KillProcess(int pid)
        {
            DeviceScreen.Add("process killed: " + pid);
            DeviceScreen.Exited = true;
        }
    }

    public class Vibrator : Java.Lang.Object
    {
        public virtual void Vibrate(long milliseconds)
        {
            DeviceScreen.Add("vibrate: " + milliseconds + " ms");
        }

        public virtual void Vibrate(long[] pattern, int repeat)
        {
            DeviceScreen.Add("vibrate: " + string.Join(",", pattern) + " ms" + (repeat >= 0 ? " repeating" : ""));
        }
    }
}
