// Stand-in for the Octane.Xam.VideoPlayer library, which no package registry serves here. Only the
// members the app calls. No video is decoded or drawn: the player keeps its source, its settings and
// whether it plays (IsPlaying: with AutoPlay on, it plays once it has a source), shown by the screen as text.
using Octane.Xam.VideoPlayer.Constants;
using Xamarin.Forms;

namespace Octane.Xam.VideoPlayer
{
    public class VideoPlayer : View
    {
        private string source;

        public FillMode FillMode { get; set; }
        public int Volume { get; set; }
        public bool AutoPlay { get; set; }
        public bool Repeat { get; set; }
        public bool DisplayControls { get; set; }

        /// <summary>The video's path or URL.</summary>
        public string Source
        {
            get { return source; }
            set { source = value; OnPropertyChanged(); }
        }

        public bool IsPlaying
        {
            get { return AutoPlay && !string.IsNullOrEmpty(source); }
        }
    }
}

namespace Octane.Xam.VideoPlayer.Constants
{
    public enum FillMode { ResizeAspect }
}
