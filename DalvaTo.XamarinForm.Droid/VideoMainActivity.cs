/*
 * Records short camera videos to external storage and plays the latest one back on the same
 * SurfaceView. The surface callbacks store the holder that recording and playback draw on, so
 * recording only works after SurfaceCreated. The record button toggles through VideoStartStop,
 * which either calls StartVideo or stops and releases the recorder and camera. The switch button
 * tears both down, flips Back_Front and records again with the other camera id. A Handler counts
 * seconds into a text view while recording, and SurfaceDestroyed releases the recorder, camera and
 * player.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Hardware;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DalvaTo.App.SharedProject;
using Java.IO;

namespace DalvaTo.XamarinForm.Droid
{
    [Activity(Label = "Video_MainActivity", ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Navigation | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public class VideoMainActivity : Activity, ISurfaceHolderCallback
    {
        private SurfaceView mSurfaceview;
        private Button mBtnStartStop;
        private Button btnPlayRo;
        private Button mBtnPlay;
        /// <summary>
        /// True while the recorder is running; VideoStartStop uses it to choose between starting
        /// and stopping.
        /// </summary>
        private bool mStartedFlg = false;
        private bool mIsPlay = false;
        private MediaRecorder mRecorder;
        private ISurfaceHolder mSurfaceHolder;
        private ImageView mImageView;
        private Camera camera;
        private MediaPlayer mediaPlayer;
        /// <summary>
        /// Path of the latest recording; playback reads it, so it stays null until a recording has
        /// started.
        /// </summary>
        private string path;
        private static string TAG = "Video_MainActivity";
        /// <summary>
        /// Camera choice: 1 opens camera id 1 and 0 opens camera id 0; StartVideo's rotation hint
        /// also follows it.
        /// </summary>
        public int Back_Front = 1;
        private TextView textView;
        /// <summary>
        /// Seconds shown in the text view; each Action tick adds one, and nothing in this class
        /// sets it back to zero.
        /// </summary>
        public int text;
        /// <summary>
        /// Created with the activity on the UI thread; Action reposts itself on it every second.
        /// </summary>
        public Handler handler = new Handler();
        public ISurfaceHolder holder;
        /// <summary>
        /// Maximum recording length in seconds, passed to the recorder as milliseconds.
        /// </summary>
        public int TimeLength = 10;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CameraTest_main);
            mSurfaceview = FindViewById<SurfaceView>(Resource.Id.surfaceview);
            mImageView = FindViewById<ImageView>(Resource.Id.imageView);
            mBtnStartStop = FindViewById<Button>(Resource.Id.btn_startstop);
            mBtnPlay = FindViewById<Button>(Resource.Id.playrecorded);
            btnPlayRo = FindViewById<Button>(Resource.Id.btnPlayRo);
            textView = FindViewById<TextView>(Resource.Id.textView1);
            mBtnStartStop.Click += mBtnStartStop_Click;
            mBtnPlay.Click += mBtnPlay_Click;
            btnPlayRo.Click += btnPlayRo_Click;
            if (camera != null)
            {
                camera.StopPreview();
                camera.Release();
                camera = null;
            }
            holder = mSurfaceview.Holder;
            // Registers this activity for the surface callbacks that supply mSurfaceHolder.
            holder.AddCallback(this);
            // PushBuffers is the legacy surface type that camera preview needed on old Android
            // versions; newer versions ignore it.
            holder.SetType(SurfaceType.PushBuffers);
        }
        protected override void OnResume()
        {
            base.OnResume();
            // The placeholder image stays visible until recording or playback hides it.
            if (!mStartedFlg)
            {
                mImageView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Month is zero-based, hence the +1, and Hour is the 12-hour field. The parts are joined
        /// without padding or separators.
        /// </summary>
        public static String getDate()
        {
            Android.Icu.Util.Calendar c = Android.Icu.Util.Calendar.Instance;
            int year = c.Get(Android.Icu.Util.CalendarField.Year);
            int month = c.Get(Android.Icu.Util.CalendarField.Month);
            int day = c.Get(Android.Icu.Util.CalendarField.DayOfMonth);
            int hour = c.Get(Android.Icu.Util.CalendarField.Hour);
            int minute = c.Get(Android.Icu.Util.CalendarField.Minute);
            int second = c.Get(Android.Icu.Util.CalendarField.Second);
            return year + "" + (month + 1) + "" + day + "" + hour + "" + minute + "" + second;
        }

        /// <summary>
        /// Stops and releases any running recorder and the camera, flips Back_Front, then starts a
        /// new recording with the other camera id; any exception is swallowed.
        /// </summary>
        private void btnPlayRo_Click(object sender, EventArgs e)
        {
            try
            {
                if (mRecorder != null)
                {
                    mRecorder.Stop();
                    mRecorder.Reset();
                    mRecorder.Release();
                    mRecorder = null;
                }
                mBtnStartStop.Text = "保存";
                if (camera != null)
                {
                    camera.Release();
                    camera = null;
                }

                if (Back_Front == 1)
                {
                    Back_Front = 0;
                }
                else
                {
                    Back_Front = 1;
                };
                StartVideo();
            }
            catch (System.Exception)
            {
            }
        }

        private void StartVideo()
        {
            // Removes any pending tick before posting a new one, so two timer chains never run
            // together; the first tick comes one second later.
            handler.RemoveCallbacks(Action);
            handler.PostDelayed(Action, 1000);
            mImageView.Visibility = ViewStates.Gone;
            try
            {
                if (mRecorder == null)
                {
                    mRecorder = new MediaRecorder();
                }
                if (camera == null)
                {
                    if (Back_Front == 1)
                    {
                        camera = Camera.Open(1);
                    }
                    else
                    {
                        camera = Camera.Open(0);
                    }
                }
                if (camera != null)
                {
                    camera.SetDisplayOrientation(90);
                    // Unlock must come before SetCamera so MediaRecorder can take over the camera.
                    camera.Unlock();
                    mRecorder.SetCamera(camera);
                }
                // MediaRecorder requires a set order: sources, then output format, then encoders,
                // then size and rate, with Prepare last. Calls out of order throw
                // IllegalStateException.
                mRecorder.SetAudioSource(AudioSource.Camcorder);
                mRecorder.SetVideoSource(VideoSource.Camera);
                mRecorder.SetOutputFormat(OutputFormat.Mpeg4);
                mRecorder.SetAudioEncoder(AudioEncoder.AmrNb);
                mRecorder.SetVideoEncoder(VideoEncoder.H264);

                try
                {
                    // Picks the largest supported preview size by pixel area, so 1920x1080 beats
                    // 1280x720. If there is no list, or reading the parameters throws, it falls
                    // back to 640x480.
                    var previewSizes = camera.GetParameters().SupportedPreviewSizes;
                    var max = previewSizes?.OrderByDescending(s => s.Width * s.Height).FirstOrDefault();
                    if (max != null)
                    {
                        mRecorder.SetVideoSize(max.Width, max.Height);
                    }
                    else
                    {
                        mRecorder.SetVideoSize(640, 480);
                    }
                }
                catch (System.Exception)
                {
                    mRecorder.SetVideoSize(640, 480);
                }
                mRecorder.SetVideoFrameRate(30);
                // 3 * 1024 * 1024 = 3,145,728 bits per second.
                mRecorder.SetVideoEncodingBitRate(3 * 1024 * 1024);
                // Rotation hint written into the MP4 so players turn the video: 270 degrees for
                // camera id 1, 90 for id 0.
                if (Back_Front == 1)
                {
                    mRecorder.SetOrientationHint(270);
                }
                else
                {
                    mRecorder.SetOrientationHint(90);
                }
                // Seconds to milliseconds, so 10 gives 10000; when that length is reached the
                // recorder stops writing by itself.
                mRecorder.SetMaxDuration(TimeLength * 1000);
                // mSurfaceHolder is set by SurfaceCreated; before that it is null, and the
                // resulting exception reaches the toast in the catch below.
                mRecorder.SetPreviewDisplay(mSurfaceHolder.Surface);

                string sdCardPath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
                if (sdCardPath != null)
                {
                    File baseDic = new File(sdCardPath, "/ycb");
                    if (!baseDic.Exists())
                    {
                        baseDic.Mkdir();
                    }
                    // The file name is the current tick count, so each recording gets a new file.
                    path = baseDic + "/" + DateTime.Now.Ticks + ".mp4";
                    mRecorder.SetOutputFile(path);
                    mRecorder.Prepare();
                    mRecorder.Start();
                    // Set only after Start succeeds, so any failure above leaves the activity in
                    // the not-recording state.
                    mStartedFlg = true;
                    mBtnStartStop.Text = "保存";
                }
            }
            catch (Exception e)
            {

                Toast.MakeText(this, e.Message, ToastLength.Long).Show();
            }
        }

        private void VideoStartStop()
        {
            // Stops and releases playback first so the surface is free for the camera.
            if (mIsPlay && mediaPlayer != null)
            {
                mIsPlay = false;
                mediaPlayer.Stop();
                mediaPlayer.Reset();
                mediaPlayer.Release();
                mediaPlayer = null;
            }
            // Not recording: start recording, then point the camera preview at the surface,
            // ignoring preview errors.
            if (!mStartedFlg)
            {
                this.StartVideo();
                try
                {
                    camera.SetPreviewDisplay(holder);
                    camera.StartPreview();
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                // Stops the seconds timer, then stops and releases the recorder and camera. If
                // Stop throws, the error is shown and both are still released, so the next start
                // opens fresh ones.
                handler.RemoveCallbacks(Action);
                if (mStartedFlg)
                {
                    try
                    {
                        mRecorder.Stop();
                        mRecorder.Reset();
                        mRecorder.Release();
                        mRecorder = null;
                        mBtnStartStop.Text = "录制";
                        if (camera != null)
                        {
                            camera.Release();
                            camera = null;
                        }
                    }
                    catch (System.Exception e)
                    {
                        Toast.MakeText(this, e.Message, ToastLength.Long).Show();
                        mRecorder?.Release();
                        mRecorder = null;
                        mBtnStartStop.Text = "录制";
                        if (camera != null)
                        {
                            camera.Release();
                            camera = null;
                        }
                    }

                }
                // Cleared in both outcomes so the next press starts recording again.
                mStartedFlg = false;
            }
        }

        public string getSDPath()
        {
            return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
        }

        private void mBtnStartStop_Click(object sender, EventArgs e)
        {
            // Sets the maximum length to one second before toggling; it only takes effect when
            // this press starts a new recording.
            TimeLength = 1;
            VideoStartStop();
        }

        private void mBtnPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Plays the file at path on the shared surface and hides the placeholder image.
                mIsPlay = true;
                mImageView.Visibility = ViewStates.Gone;
                if (mediaPlayer == null)
                {
                    mediaPlayer = new MediaPlayer();
                }
                // Any earlier player is released before MediaPlayer.Create replaces it. Create
                // returns an already prepared player, and the Prepare below is wrapped so an
                // exception there does not stop Start.
                mediaPlayer.Release();
                Android.Net.Uri uri = Android.Net.Uri.Parse(path);
                mediaPlayer = MediaPlayer.Create(this, uri);
                mediaPlayer.SetAudioStreamType(Stream.Music);
                mediaPlayer.SetDisplay(mSurfaceHolder);
                try
                {
                    mediaPlayer.Prepare();
                }
                catch (Exception)
                {
                }

                mediaPlayer.Start();
            }
            catch (Exception e1)
            {

                // Any failure, including a null path before the first recording, ends here with a
                // toast.
                Toast.MakeText(this, "摄像头调用异常,请重新录制", ToastLength.Long).Show();
            }

        }

        // 在SurfaceView的尺寸变化的时候执行，如surfaceview不可见到可见
        public void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int width, int height)
        {

        }
        /// <summary>
        /// The holder saved here serves StartVideo for the recorder preview and mBtnPlay_Click for
        /// playback display.
        /// </summary>
        public void SurfaceCreated(ISurfaceHolder surfaceHolder)
        {
            this.mSurfaceHolder = surfaceHolder;
        }

        /// <summary>
        /// Stores the holder again whenever the surface changes.
        /// </summary>
        public void SurfaceChanged(ISurfaceHolder surfaceHolder, int i, int i1, int i2)
        {
            this.mSurfaceHolder = surfaceHolder;
        }

        // 在SurfaceView销毁的时候执行，如surfaceview可见到不可见
        public void SurfaceDestroyed(ISurfaceHolder surfaceHolder)
        {
            // Drops the surface references, stops the timer and releases the recorder, camera and
            // player, since none can keep drawing once the surface is gone.
            mSurfaceview = null;
            mSurfaceHolder = null;
            handler.RemoveCallbacks(Action);
            if (mRecorder != null)
            {
                mRecorder.Release();
                mRecorder = null;
            }
            if (camera != null)
            {
                camera.Release();
                camera = null;
            }
            if (mediaPlayer != null)
            {
                mediaPlayer.Release();
                mediaPlayer = null;
            }
        }

        /// <summary>
        /// Timer tick: adds one to the counter, shows it, and reposts itself, so it keeps running
        /// until RemoveCallbacks(Action) is called.
        /// </summary>
        private void Action()
        {
            text++;
            textView.Text = text + "";
            handler.PostDelayed(Action, 1000);
        }
    }
}
