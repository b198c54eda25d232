using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 通用的附件类
    /// </summary>
    public class AdjuctModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// http路径
        /// </summary>
        public string HttpPath { get; set; }
        /// <summary>
        ///  文件大小
        /// </summary>
        public long FileSize { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public EnumDefine.FileType FileType { get; set; }
        /// <summary>
        /// 附件类型
        /// </summary>
        public EnumDefine.AdjunctType AdjunctType { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建人UserID
        /// </summary>
        public int CreateUserID { get; set; }
        /// <summary>
        /// 附件类型对应附件ID
        /// </summary>
        public int DataID { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public EnumDefine.FileStatus Status { get; set; }
        /// <summary>
        /// 是否头像或者logo
        /// </summary>
        public bool IsHead { get; set; }
        
        /// <summary>
        /// 图片缩略图
        /// </summary>
        public string ThumbnailPath { get; set; }
        /// <summary>
        /// 图片圆裁图
        /// </summary>
        public string CirlePath { get; set; }
    }
}
