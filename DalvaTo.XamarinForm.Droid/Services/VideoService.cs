/*
 * Re-encodes a video on Android through the FFMpeg wrapper into a single video_out.mp4 on external
 * storage, scaled so that the longer side is 544 pixels. Helper methods read a file fully into
 * memory or delete it. The recording methods have empty bodies, and EndTakeVideo returns null. The
 * videoothersize field keeps the computed shorter side between calls, and each compression
 * replaces the previous output file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.OS;
using DalvaTo.XamarinForm.Droid.Services;
using DalvaTo.XamarinForm.Droid.Services.FFMpegPak;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.XamarinForm.Droid.Services
{
    public class VideoService : IVideoService
    {
        /// <summary>
        /// Target length in pixels for the longer side of the compressed video.
        /// </summary>
        int videomaxsize = 544;
        int videoothersize=0;

        public event EventHandler<Dictionary<string, object>> OnIosFinished;

        /// <summary>
        /// 开始录制视频
        /// </summary>
        public void StartTakeViedo(string videofilename)
        {
        }
        /// <summary>
        /// 结束录制视频
        /// </summary>
        public string EndTakeVideo()
        {
            return null;
        }

        /// <summary>
        /// 视频压缩
        /// </summary>
        public string VideoCompression(string videoPath)
        {
            var filepath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;

            // Every call writes to this same path, so any earlier output is deleted before
            // encoding.
            var newfileName = Path.Combine(filepath, "video_out.mp4");

            var oldoutput = newfileName;
            if (System.IO.File.Exists(newfileName))
            {
                System.IO.File.Delete(newfileName);
            }
            var input = videoPath;
            var ffmpeg = new FFMpeg(Application.Context, filepath);
            var clip = new Clip(input);
            var info = ffmpeg.GetInfo(clip);
            var duration = info.duration;

            // Passed to FFMpegCallbacks as its first callback; when invoked, it deletes the source
            // video at videoPath.
            MyCommand.ICommandOnExecute clearfiles = (sender) =>
            {
                //清理文件
                DeleteFile(videoPath);
            };

            // This progress callback has an empty body, so progress messages are ignored.
            MyCommand.ICommandOnExecute progressUpdated = (message) =>
            {
                //进度变化
            };
            var width = info.width;
            var height = info.height;
            var onprep = new MyCommand(clearfiles);
            var onprog = new MyCommand(progressUpdated);
            var callback = new FFMpegCallbacks(onprep, onprog);
            var outClip = new Clip(newfileName);
            outClip.audioChannels = 2;
            outClip.audioBitrate = 48;
            outClip.videoBitrate = 762;
            // 2097152 bytes is 2 MiB.
            outClip.limitesize = 2097152;

            // Swaps width and height using addition and subtraction instead of a temporary, so
            // afterwards width is at most height; for example, 1920x1080 becomes width 1080 and
            // height 1920.
            if (width > height)
            {
                width = (height + width);
                height = (width - height);
                width = (width - height);
            }

            // In that example the else branch runs: 544*1080/1920 gives 306 under integer
            // division, so the output is 306 wide and 544 high.
            if (width>height) {
                videoothersize = videomaxsize * height / width;
                outClip.width = videomaxsize;
                outClip.height = videoothersize;
            }
            else {
                videoothersize = videomaxsize * width / height;
                outClip.height = videomaxsize;
                outClip.width = videoothersize;
            }
      
            ffmpeg.ProcessVideo(clip, outClip, true, callback);

            // Returns the output path after ProcessVideo returns; a file exists there only if
            // processing wrote one.
            return oldoutput;
        }


        

        /// <summary>
        /// 本地获取文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public byte[] GetFile(string path)
        {
            byte[] bytes = new byte[0];
            // OpenRead throws if the path does not exist; otherwise the whole file is copied into
            // memory and returned as one array.
            using (FileStream fs = File.OpenRead(path))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    fs.CopyTo(ms);
                    bytes = ms.ToArray();
                }
            }

            return bytes;
        }

 

        /// <summary>
        /// 本地删除文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public void DeleteFile(string path)
        {
            // A missing path is ignored rather than treated as an error.
            if (File.Exists(path))
            {
                File.Delete(path);

                return;
            }


        }
        /// <summary>
        /// Copies a file into destinationFolder under filename, replacing any file already there,
        /// and returns the new path; the source is read fully into memory first.
        /// </summary>
        private string CreateSampleFile(string resource, string destinationFolder, string filename)
        {
            byte[] bytes = new byte[0];


            using (FileStream fs = File.OpenRead(resource))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    fs.CopyTo(ms);
                    bytes = ms.ToArray();
                }

            }

            var file = System.IO.Path.Combine(destinationFolder, filename);
            if (System.IO.File.Exists(file))
            {
                System.IO.File.Delete(file);
            }
            System.IO.File.WriteAllBytes(file, bytes);
            return file;
        }
    }
}
