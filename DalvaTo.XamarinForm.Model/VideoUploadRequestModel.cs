namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    ///视频上传Model
    /// </summary>
    public class VideoUploadRequestModel
    {  /// <summary>
       /// 文件的二进制流
       /// </summary>
        public byte[] FileBytes { get; set; }
        /// <summary>
        ///文件名称带扩展名
        /// </summary>
        public string FileName{ get; set; }
        /// <summary>
        /// 要替换的原来的视频
        /// </summary>
        public string OldHttpPath { get; set; }
    }

    /// <summary>
    /// 视频上传返回Model
    /// </summary>
    public class VideoUploadResponseModel
    {
        /// <summary>
        /// 上传成功视频相关的模型
        /// </summary>
        public AdjuctModel AdjuctModels { get; set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        public bool UploadStatus { get; set; }
    }
}
