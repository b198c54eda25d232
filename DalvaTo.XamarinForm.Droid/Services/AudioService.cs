/*
 * Records microphone audio as 16 kHz mono 16-bit PCM into memory on a background task and, when
 * stopped, returns it passed through the SpeexCode encoder. It also plays back such encoded bytes
 * through an AudioTrack, or plays bundled raw resources with MediaPlayer. StartRecord and
 * StopRecord share the recorder, the memory stream and the isrecord flag, so StopRecord must
 * follow StartRecord. Playback runs inside a Task returned by PlayAudio, and the byte path raises
 * PlayOver when its fixed wait ends.
 */
using System;
using DalvaTo.XamarinForm.Services;
using Android.Media;
using System.IO;
using static DalvaTo.XamarinForm.ViewModels.AppEnum;
using Android.Content;
using DalvaTo.XamarinForm.Droid.Services;
using DalvaTo.App.SharedProject.Wav;
using System.Threading.Tasks;
using Java.Nio.Channels;
using Java.IO;

namespace DalvaTo.XamarinForm.Droid.Services
{
    public class AudioService : IAudioService
    {
        /// <summary>
        /// The same codec instance encodes recordings in StopRecord and decodes them in
        /// Play3GpByByt.
        /// </summary>
        SpeexCode _speex;

        MemoryStream audiostream;
        /// <summary>
        /// StartRecord and StopRecord write this flag on the caller's thread, and the background
        /// loop reads it; clearing it ends the loop after its current read.
        /// </summary>
        bool isrecord;
        //录音
        private AudioRecord audRecorder;
        /// <summary>
        /// 获取audio
        /// </summary>
        public AudioService()
        {
            _speex = new SpeexCode();
        }
        public void StartRecord()
        {
            // At 16000 samples/s of 2-byte mono the stream is 32000 bytes/s, so one 10240-byte
            // buffer holds about 320 ms; the same length is also passed to AudioRecord as its
            // internal buffer size.
            byte[] audioBuffer = new byte[10240];
            audRecorder = new AudioRecord(AudioSource.Mic, 16000, ChannelIn.Mono, Android.Media.Encoding.Pcm16bit, audioBuffer.Length);
            audRecorder.StartRecording();
            isrecord = true;
            audiostream = new MemoryStream();
            Task t = new Task(() =>
            {
                while (isrecord)
                {
                    try
                    {
                        // Read blocks until data arrives and returns a byte count, and only that
                        // many bytes are appended, so a short read adds only its part.
                        int datlen = audRecorder.Read(audioBuffer, 0, audioBuffer.Length);
                        if (audiostream.CanWrite)
                            audiostream.Write(audioBuffer, 0, datlen);
                    }
                    catch (Exception e)
                    {
                        // Any failure, such as reading after StopRecord has disposed the recorder,
                        // ends the loop without reporting.
                        break;
                    }
                }
            });
            // The task was built with its constructor, so it does nothing until Start is called
            // here.
            t.Start();
        }
        public byte[] StopRecord()
        {
            isrecord = false;//停止标志

            audRecorder.Stop();
            audRecorder.Dispose();
            // ToArray copies only the bytes written so far, and it is taken before
            // the stream is disposed.
            var audibyt = audiostream.ToArray();
            audiostream.Flush();
            audiostream.Dispose();

            return _speex.EncodeAudio(audibyt);
        }



        /// <summary>
        /// 播放本地文件
        /// </summary>
        /// <param name="localAudio"></param>
        /// <returns></returns>
        public Task PlayAudio(AudioType audio, object audiosource, LocalAudioType localAudio, int durationTime)
        {
            // The task is returned unstarted, so the caller must start it before anything plays.
            // Audio types other than LocalResource and Byte do nothing.
            return new Task(() => {
                switch (audio)
                {
                    case AudioType.LocalResource:
                        PlayLocalResource(localAudio);
                        PlayLocalResource(localAudio);
                        break;
                    case AudioType.Byte:
                        Play3GpByByt(audiosource as byte[],durationTime);
                        break;
                }
            });
        }

        public event EventHandler<bool> PlayOver;
        public object sender { get; set; }



        /// <summary>
        /// Decodes the bytes and streams the PCM to a 16 kHz mono track. It then blocks the task
        /// thread for durationTime seconds before stopping, so a value of 3 gives a 3000 ms wait;
        /// the stop is timed by that wait, not by the end of the data. Only Java IOException is
        /// caught, and other errors propagate into the task.
        /// </summary>
        void Play3GpByByt(byte[] gpSoundByteArray,int durationTime)
        {
            try
            {
                var _sourceBytes = _speex.DecodeAudio(gpSoundByteArray);
                AudioTrack audiotrack = new AudioTrack(Android.Media.Stream.Music, 16000,
               ChannelOut.Mono, Encoding.Pcm16bit, gpSoundByteArray.Length, AudioTrackMode.Stream);
                audiotrack.Play();
                audiotrack.Write(_sourceBytes, 0, _sourceBytes.Length);
                System.Threading.Tasks.Task.Delay(durationTime * 1000).Wait();
                audiotrack.Stop();
                audiotrack.Dispose();
                PlayOver?.Invoke(sender, true);
            }
            catch (Java.IO.IOException e)
            {
                e.ToString();
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// 播放项目本地资源的声音
        /// </summary>
        /// <param name="localAudio"></param>
        void PlayLocalResource(LocalAudioType localAudio)
        {
            // Values other than fly and Hello play nothing.
            switch (localAudio)
            {
                case LocalAudioType.fly:
                    Play(localAudio);
                    break;

                case LocalAudioType.Hello:
                    Play(localAudio);
                    break;
            }
        }

        private void Play(LocalAudioType localAudio, Java.IO.FileInputStream fileInputStream = null)
        {
            // With no stream, player stays null until MediaPlayer.Create assigns it. With a
            // stream, a new player is given the file descriptor and prepared synchronously.
            MediaPlayer player = fileInputStream == null ? null : new MediaPlayer();
            if (fileInputStream == null)
                switch (localAudio)
                {
                    case LocalAudioType.fly:
                        player = MediaPlayer.Create(global::Android.App.Application.Context, Resource.Raw.fly);
                        break;

                    case LocalAudioType.Hello:
                        player = MediaPlayer.Create(global::Android.App.Application.Context, Resource.Raw.fly);
                        break;
                }

            else
            {
                player.SetDataSource(fileInputStream.FD);
                player.Prepare();
            }
            // MediaPlayer.Create can return null, and in that case playback is skipped.
            if (player != null)
            {
                // The player releases itself when playback completes, so no field holds it or
                // frees it later.
                player.Completion += (s, e) => player.Release();
                player.Start();
            }
        }

        /// <summary>
        /// Stops and disposes the player only when it is not playing, and returns null in every
        /// case rather than a listener.
        /// </summary>
        MediaPlayer.IOnCompletionListener linster(MediaPlayer player)
        {
            if (!player.IsPlaying)
            {
                player.Stop();
                player.Dispose();

            }
            return null;
        }
    }
}
