// Stand-in for Android.App.Activity: created and started by StartActivity (OnCreate, then OnResume),
// removed by Finish; its views are made on first FindViewById after SetContentView.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        readonly Dictionary<int, View> views = new Dictionary<int, View>();
        Window window;

        public int ContentView { get; private set; }
        public bool IsFinishing { get; private set; }

        public virtual Window Window => window ?? (window = new DeviceWindow());

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnResume() { }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        public virtual void SetContentView(int layoutResID)
        {
            ContentView = layoutResID;
            views.Clear();
        }

        public T FindViewById<T>(int id) where T : View
        {
            if (ContentView == 0) return null;
            // Any id gives a view of the requested type, built by its constructor that takes the
            // activity and cached until the next SetContentView; Android instead inflates the
            // layout and returns null for ids that are not in it.
            if (!views.TryGetValue(id, out var view))
                views[id] = view = (View)System.Activator.CreateInstance(typeof(T), this);
            return view as T;
        }

        public virtual void Finish()
        {
            IsFinishing = true;
            DeviceScreen.Finished(this);
        }

        internal void Start(Bundle savedInstanceState)
        {
            DeviceScreen.Started(this);
            OnCreate(savedInstanceState);
            if (!IsFinishing) OnResume();
        }

        sealed class DeviceWindow : Window
        {
            public override void SetStatusBarColor(Android.Graphics.Color color)
            {
                DeviceScreen.StatusBarColor = color.ToString();
            }
        }
    }
}
