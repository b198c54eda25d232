// Stand-in for the phone's own screen and hardware outside the app's pages: what Android itself
// shows or does (toasts, the HUD, dialogs, vibrations, dials, broadcasts), kept as plain text lines
// the screen stand-in and the tests read; and the launcher that starts the app's activity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.StandIn
{
    public static class DeviceScreen
    {
        static readonly object gate = new object();
        static readonly List<string> log = new List<string>();
        static readonly List<string> toasts = new List<string>();
        static readonly List<Android.App.Dialog> dialogs = new List<Android.App.Dialog>();
        static readonly List<Android.App.Activity> activities = new List<Android.App.Activity>();
        static int taken;

        /// <summary>Every toast shown so far.</summary>
        public static IReadOnlyList<string> Toasts { get { lock (gate) return toasts.ToList(); } }
        /// <summary>Every device event so far ("toast: ...", "vibrate: 500 ms", "dial: tel:...", ...).</summary>
        public static IReadOnlyList<string> Log { get { lock (gate) return log.ToList(); } }
        /// <summary>The HUD's text while it is shown (empty text for a bare spinner), else null.</summary>
        public static string Hud { get; internal set; }
        /// <summary>The colour last set on the status bar.</summary>
        public static string StatusBarColor { get; internal set; }
        /// <summary>True once the app killed its own process.</summary>
        public static bool Exited { get; internal set; }
        /// <summary>Dialogs open now, the top one last.</summary>
        public static IReadOnlyList<Android.App.Dialog> Dialogs { get { lock (gate) return dialogs.ToList(); } }
        /// <summary>Activities alive now, the one in front last.</summary>
        public static IReadOnlyList<Android.App.Activity> Activities { get { lock (gate) return activities.ToList(); } }

        /// <summary>Device events since the last call.</summary>
        public static List<string> TakeNew()
        {
            lock (gate)
            {
                var lines = log.Skip(taken).ToList();
                taken = log.Count;
                return lines;
            }
        }

        /// <summary>What Android's launcher does: starts the activity marked MainLauncher and waits until the main thread is idle.</summary>
        public static void Launch(Assembly app)
        {
            var type = app.GetTypes().First(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            Android.App.Application.Context.StartActivity(new Android.Content.Intent(Android.App.Application.Context, type));
            MainThread.WaitIdle();
        }

        /// <summary>Presses a button of the top dialog; false when no open dialog has that button.</summary>
        public static bool PressDialogButton(string text)
        {
            var dialog = Dialogs.LastOrDefault();
            return dialog != null && dialog.Press(text);
        }

        /// <summary>The back key on an open dialog: closes it when it is cancelable.</summary>
        public static bool CancelDialog()
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog == null || !dialog.Cancelable) return false;
            dialog.Dismiss();
            return true;
        }

        /// <summary>The open dialogs, the HUD and the status as text lines.</summary>
        public static List<string> Lines()
        {
            var lines = Dialogs.Select(d => d.Describe()).ToList();
            if (Hud != null) lines.Add("HUD: " + Hud);
            return lines;
        }

        internal static void Add(string line)
        {
            lock (gate) log.Add(line);
        }

        internal static void Toast(string text)
        {
            lock (gate) { toasts.Add(text); log.Add("toast: " + text); }
        }

        internal static void Open(Android.App.Dialog dialog) { lock (gate) if (!dialogs.Contains(dialog)) dialogs.Add(dialog); }
        internal static void Close(Android.App.Dialog dialog) { lock (gate) dialogs.Remove(dialog); }
        internal static void Started(Android.App.Activity activity) { lock (gate) activities.Add(activity); }
        internal static void Finished(Android.App.Activity activity) { lock (gate) activities.Remove(activity); }
    }
}
