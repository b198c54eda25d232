namespace DalvaTo.XamarinForm.Droid.Services.FFMpegPak
{
    /// <summary>
    /// A video file and what ffmpeg reads from it or writes into it: sizes in pixels, bitrates in
    /// kbit/s, limitesize in bytes (0 for no limit).
    /// </summary>
    public class Clip
    {
        public string path;
        public double duration;
        public int width;
        public int height;
        public int audioChannels;
        public int audioBitrate;
        public int videoBitrate;
        public long limitesize;

        public Clip(string path)
        {
            this.path = path;
        }
    }
}
