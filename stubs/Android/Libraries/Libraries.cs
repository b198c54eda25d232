// Stand-in for the Android halves of two Forms libraries: ScnViewGestures' renderer and
// Xamarin.Forms.BaiduMaps. Both only ready their renderers at start-up; this device draws no
// native views, so there is nothing to ready.
namespace ScnViewGestures.Plugin.Forms.Droid.Renderers
{
    public class ViewGesturesRenderer
    {
        public static void Init() { }
    }
}

namespace Xamarin
{
    public static class FormsBaiduMaps
    {
        public static void Init(string APIKey) { }
    }
}
