// Stand-in for Android.Views and Android.Widget: views made by FindViewById, the window's status
// bar, a surface whose holder tells its callbacks it was created, and toasts shown on DeviceScreen.
using System;
using System.Collections.Generic;
using Android.StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum SurfaceType { PushBuffers = 3 }

    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) { }
        public virtual ViewStates Visibility { get; set; }
        public event EventHandler Click;

        /// <summary>A tap on the view.</summary>
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public abstract class Window : Java.Lang.Object
    {
        public abstract void SetStatusBarColor(Android.Graphics.Color color);
    }

    public class Surface : Java.Lang.Object { }

    public interface ISurfaceHolderCallback : Android.Runtime.IJavaObject
    {
        void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int width, int height);
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }

    public interface ISurfaceHolder : Android.Runtime.IJavaObject
    {
        Surface Surface { get; }
        void AddCallback(ISurfaceHolderCallback callback);
        void SetType(SurfaceType type);
    }

    public class SurfaceView : View
    {
        public SurfaceView(Android.Content.Context context) : base(context) { }
        public virtual ISurfaceHolder Holder { get; } = new SurfaceHolder();

        /// <summary>
        /// Only SurfaceCreated is ever called in this stub; Android follows it with SurfaceChanged
        /// at least once and calls SurfaceDestroyed when the surface goes.
        /// </summary>
        sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
        {
            public Surface Surface { get; } = new Surface();
            public void SetType(SurfaceType type) { }

            /// <summary>The surface is there once the view is shown: the callback hears of it on the main thread.</summary>
            public void AddCallback(ISurfaceHolderCallback callback) => MainThread.Post(() => callback.SurfaceCreated(this));
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context) { }
        public string Text { get; set; }
    }

    public class Button : TextView
    {
        public Button(Android.Content.Context context) : base(context) { }
    }

    public class ImageView : Android.Views.View
    {
        public ImageView(Android.Content.Context context) : base(context) { }
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }

        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) => new Toast(text);
        public virtual void Show() => DeviceScreen.Toast(text);
    }
}
