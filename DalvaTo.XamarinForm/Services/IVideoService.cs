using DalvaTo.XamarinForm.Model;
using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// Contract for video recording, compression, reading bytes and deleting files.
    /// </summary>
    public interface IVideoService
    {
        /// <summary>
        /// Raised on iOS when recording finishes, with results in a string-keyed dictionary.
        /// </summary>
        event EventHandler<Dictionary<string, object>> OnIosFinished;

        /// <summary>
        /// ios下 打开视频录制界面
        /// </summary>
        /// <param name="videofilename"></param>
        void StartTakeViedo(string videofilename);

        /// <summary>
        /// ios 下关闭视频录制界面
        /// </summary>
        string EndTakeVideo();

        /// <summary>
        /// 视频获取之后 进行压缩
        /// </summary>
        string  VideoCompression(string videoPath);


        /// <summary>
        /// 获视频的获取二进制数组
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        byte[] GetFile(string path);

        /// <summary>
        /// Deletes the video file at this path, for example after its bytes have been read with
        /// GetFile.
        /// </summary>
        void DeleteFile(string path);

    }
}
