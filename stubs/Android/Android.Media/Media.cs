// Stand-in for Android.Media: the microphone gives 16-bit PCM in real time, read from the file the
// setting DALVATO_MIC_FILE names (raw PCM at the recorder's rate), or silence; the speaker, the
// players and the recorder log what they do on DeviceScreen.
using System;
using System.IO;
using Android.StandIn;

namespace Android.Media
{
    public enum AudioSource { Mic = 1, Camcorder = 5 }
    public enum ChannelIn { Mono = 16 }
    public enum ChannelOut { Mono = 4 }
    public enum Encoding { Pcm16bit = 2 }
    public enum Stream { Music = 3 }
    public enum AudioTrackMode { Stream = 1 }
    public enum AudioEncoder { AmrNb = 1 }
    public enum VideoEncoder { H264 = 2 }
    public enum VideoSource { Camera = 1 }
    public enum OutputFormat { Mpeg4 = 2 }

    public class AudioRecord : Java.Lang.Object
    {
        readonly int bytesPerSecond;
        System.IO.Stream mic;
        DateTime started;
        long delivered;

        public AudioRecord(AudioSource audioSource, int sampleRateInHz, ChannelIn channelConfig, Encoding audioFormat, int bufferSizeInBytes)
        {
            // Only the sample rate is used. The stub assumes 16-bit mono, two bytes per sample,
            // whatever channel, format or buffer size is passed.
            bytesPerSecond = sampleRateInHz * 2;
        }

        public virtual void StartRecording()
        {
            var file = System.Environment.GetEnvironmentVariable("DALVATO_MIC_FILE");
            mic = string.IsNullOrEmpty(file) ? System.IO.Stream.Null : System.IO.File.OpenRead(file);
            started = DateTime.UtcNow;
            delivered = 0;
            DeviceScreen.Add("microphone: on");
        }

        /// <summary>Waits until the sound is "spoken", as a microphone does, then hands it over.</summary>
        public virtual int Read(byte[] audioData, int offsetInBytes, int sizeInBytes)
        {
            // Paces reads to real time. At 8000 Hz (16000 bytes a second), a first 3200-byte read
            // returns about 0.2 s after StartRecording.
            var due = started.AddSeconds((double)(delivered + sizeInBytes) / bytesPerSecond) - DateTime.UtcNow;
            if (due > TimeSpan.Zero) System.Threading.Thread.Sleep(due);
            var count = mic.Read(audioData, offsetInBytes, sizeInBytes);
            Array.Clear(audioData, offsetInBytes + count, sizeInBytes - count);
            delivered += sizeInBytes;
            // Once the file runs out, the rest of the buffer is filled with zeros and the full
            // size is still returned, so the recording never ends by itself.
            return sizeInBytes;
        }

        public virtual void Stop()
        {
            mic?.Dispose();
            DeviceScreen.Add("microphone: off");
        }
    }

    public class AudioTrack : Java.Lang.Object
    {
        long written;
        public AudioTrack(Stream streamType, int sampleRateInHz, ChannelOut channelConfig, Encoding audioFormat, int bufferSizeInBytes, AudioTrackMode mode) { }

        public virtual void Play() => DeviceScreen.Add("speaker: on");

        public virtual int Write(byte[] audioData, int offsetInBytes, int sizeInBytes)
        {
            // Nothing is played; the bytes are only counted for the Stop log line.
            written += sizeInBytes;
            return sizeInBytes;
        }

        public virtual void Stop() => DeviceScreen.Add("speaker: off after " + written + " bytes");
    }

    public class MediaPlayer : Java.Lang.Object
    {
        string source;

        public interface IOnCompletionListener : Android.Runtime.IJavaObject
        {
            void OnCompletion(MediaPlayer mp);
        }

        public MediaPlayer() { }

        public static MediaPlayer Create(Android.Content.Context context, Android.Net.Uri uri) => new MediaPlayer { source = uri?.ToString() };
        public static MediaPlayer Create(Android.Content.Context context, int resid) => new MediaPlayer { source = "resource " + resid };

        public virtual bool IsPlaying { get; private set; }
        public event EventHandler Completion;
        public virtual void SetDataSource(Java.IO.FileDescriptor fd) => source = fd.Path;
        public virtual void SetAudioStreamType(Stream streamtype) { }
        public virtual void SetDisplay(Android.Views.ISurfaceHolder sh) { }
        public virtual void Prepare() { }

        public virtual void Start()
        {
            IsPlaying = true;
            DeviceScreen.Add("play: " + source);
            // The stand-in's sound has no length, so it completes as soon as it starts.
            Completion?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Stop() => IsPlaying = false;
        public virtual void Reset() { IsPlaying = false; source = null; }
        public virtual void Release() => IsPlaying = false;
    }

    /// <summary>The camera's recorder: settings are kept; start and stop are logged.</summary>
    public class MediaRecorder : Java.Lang.Object
    {
        string output;

        /// <summary>
        /// Apart from the output path, these setters are ignored and no call order is checked,
        /// whereas Android's MediaRecorder throws IllegalStateException on calls made out of order.
        /// </summary>
        public virtual void SetCamera(Android.Hardware.Camera c) { }
        public virtual void SetAudioSource(AudioSource audioSource) { }
        public virtual void SetVideoSource(VideoSource videoSource) { }
        public virtual void SetOutputFormat(OutputFormat outputFormat) { }
        public virtual void SetAudioEncoder(AudioEncoder audioEncoder) { }
        public virtual void SetVideoEncoder(VideoEncoder videoEncoder) { }
        public virtual void SetVideoSize(int width, int height) { }
        public virtual void SetVideoFrameRate(int rate) { }
        public virtual void SetVideoEncodingBitRate(int bitRate) { }
        public virtual void SetOrientationHint(int degrees) { }
        public virtual void SetMaxDuration(int maxDurationMs) { }
        public virtual void SetPreviewDisplay(Android.Views.Surface sv) { }
        public virtual void SetOutputFile(string path) => output = path;
        public virtual void Prepare() { }
        public virtual void Start() => DeviceScreen.Add("camera recording: " + output);
        public virtual void Stop() => DeviceScreen.Add("camera recording stopped: " + output);
        public virtual void Reset() { }
        public virtual void Release() { }
    }
}

namespace Android.Hardware
{
    /// <summary>The phone's cameras: a 1920x1080 preview; preview and unlock are logged.</summary>
    public class Camera : Java.Lang.Object
    {
        readonly int id;
        Camera(int id) { this.id = id; }

        public static Camera Open(int cameraId) => new Camera(cameraId);

        public virtual Parameters GetParameters() => new Parameters();
        public void SetDisplayOrientation(int degrees) { }
        public void SetPreviewDisplay(Android.Views.ISurfaceHolder holder) { }
        public void StartPreview() => DeviceScreen.Add("camera " + id + ": preview");
        public void StopPreview() { }
        public void Unlock() { }
        public virtual void Release() { }

        public class Parameters : Java.Lang.Object
        {
            /// <summary>
            /// Always a single 1920x1080 size, whatever the camera.
            /// </summary>
            public virtual System.Collections.Generic.IList<Size> SupportedPreviewSizes { get; } = new[] { new Size { Width = 1920, Height = 1080 } };
        }

        public class Size : Java.Lang.Object
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }
}

namespace Android.Icu.Util
{
    public enum CalendarField { Year = 1, Month = 2, DayOfMonth = 5, Hour = 10, Minute = 12, Second = 13 }

    /// <summary>The device's local clock; months count from 0, as in Java.</summary>
    public class Calendar : Java.Lang.Object
    {
        readonly DateTime now = DateTime.Now;
        public static Calendar Instance => new Calendar();

        public int Get(CalendarField field)
        {
            switch (field)
            {
                case CalendarField.Year: return now.Year;
                case CalendarField.Month: return now.Month - 1;
                case CalendarField.DayOfMonth: return now.Day;
                case CalendarField.Hour: return now.Hour % 12;
                case CalendarField.Minute: return now.Minute;
                default: return now.Second;
            }
        }
    }
}
