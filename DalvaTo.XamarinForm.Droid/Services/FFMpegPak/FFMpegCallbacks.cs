namespace DalvaTo.XamarinForm.Droid.Services.FFMpegPak
{
    /// <summary>
    /// What ProcessVideo calls: completed once the output clip is written, progress with each line
    /// ffmpeg reports while it works.
    /// </summary>
    public class FFMpegCallbacks
    {
        public MyCommand Completed { get; }
        public MyCommand Progress { get; }

        public FFMpegCallbacks(MyCommand completed, MyCommand progress)
        {
            Completed = completed;
            Progress = progress;
        }
    }
}
