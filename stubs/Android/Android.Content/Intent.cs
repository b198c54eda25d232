// Stand-in for Android.Content.Intent and the small types beside it.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { NewTask = 268435456 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionView = "android.intent.action.VIEW";

        public Intent() { }
        /// <summary>
        /// The target is kept as the activity's Type rather than as a ComponentName, as Android
        /// does; Context.StartActivity creates that type directly.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public Type Component { get; private set; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public virtual Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public virtual Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public virtual Intent SetAction(string action) { Action = action; return this; }
        public virtual Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public virtual Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        public override string ToString()
        {
            // Gives a short form (component or action, then data and type) rather than Android's
            // "Intent { act=... }" text.
            return (Component?.Name ?? Action) + (Data != null ? " " + Data : "") + (Type != null ? " " + Type : "");
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    /// <summary>Base of the push SDK's receiver.</summary>
    public abstract class BroadcastReceiver : Java.Lang.Object { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }
}
