// Stand-in for AndroidHUD: the progress HUD shown over the app, its text kept on DeviceScreen.Hud.
using System;
using Android.Content;
using Android.StandIn;

namespace AndroidHUD
{
    public enum MaskType { None = 1, Clear = 2, Black = 3 }

    public class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
        {
            DeviceScreen.Hud = status ?? "";
            DeviceScreen.Add("HUD: " + status);
        }

        public void Dismiss(Context context = null)
        {
            DeviceScreen.Hud = null;
        }
    }
}
