using System;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 图片上传 Model
    /// </summary>
    public class ImageUploadRequestModel
    {

        /// <summary>
        /// Raw image content. The whole file is held in memory and sent in one request, so its size
        /// is bounded by the upload size option.
        /// </summary>
        public byte[] FileBytes { get; set; }
        /// <summary>
        ///  要保存图片的名称带扩展名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 类型 0-头像 1-资料
        /// </summary>
        public UploadType Type { get; set; }
        /// <summary>
        /// 要替换的原来的图片
        /// </summary>
        public string OldHttpPath { get; set; }
        /// <summary>
        /// 图片的位置
        /// </summary>
        public PictureLocation location { get; set; }
    }

    /// <summary>
    /// 图片上传 返回Model
    /// </summary>
    public class ImageUploadResponseModel
    {
        /// <summary>
        /// 上传成功图片相关的模型
        /// </summary>
        public AdjuctModel AdjuctModels { get; set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        public bool UploadStatus { get; set; }
    }
}
