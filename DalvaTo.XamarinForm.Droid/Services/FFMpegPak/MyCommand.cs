namespace DalvaTo.XamarinForm.Droid.Services.FFMpegPak
{
    /// <summary>
    /// A callback for FFMpeg: runs the given delegate with what ffmpeg reports.
    /// </summary>
    public class MyCommand
    {
        public delegate void ICommandOnExecute(object parameter);

        readonly ICommandOnExecute onExecute;

        public MyCommand(ICommandOnExecute onExecute)
        {
            this.onExecute = onExecute;
        }

        public void Execute(object parameter)
        {
            onExecute?.Invoke(parameter);
        }
    }
}
