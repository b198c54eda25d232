// Stand-in for the Rox.Xamarin.Video.Portable library (Rox VideoView), which no package registry serves
// here. Only the members the app calls. No video is decoded or drawn: the view keeps its source, its
// settings and whether it plays (IsPlaying), which the screen shows as text.
using System;
using Xamarin.Forms;

namespace Rox
{
    public class VideoView : View
    {
        private string source;

        public bool AutoPlay { get; set; }
        public bool FullScreen { get; set; }
        public bool LoopPlay { get; set; }
        public bool Muted { get; set; }
        public bool ShowController { get; set; }
        public TimeSpan Position { get; set; }
        public TimeSpan PositionInterval { get; set; }
        public int Volume { get; set; }

        /// <summary>The video's path or URL; with AutoPlay on, setting it starts playing.</summary>
        public string Source
        {
            get { return source; }
            set { source = value; if (AutoPlay && !string.IsNullOrEmpty(value)) IsPlaying = true; OnPropertyChanged(); }
        }

        public bool IsPlaying { get; private set; }

        public void Start()
        {
            IsPlaying = true;
            OnPropertyChanged(nameof(IsPlaying));
        }

        public void Stop()
        {
            IsPlaying = false;
            OnPropertyChanged(nameof(IsPlaying));
        }
    }
}
