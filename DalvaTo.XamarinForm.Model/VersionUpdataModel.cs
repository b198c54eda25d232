using System;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 版本更新实体
    /// </summary>
    public class VersionUpdataModel
    {
        /// <summary>
        /// 主键 编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 更新操作人
        /// </summary>
        public string UpdataUser { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public decimal VersionNum { get; set; }
        /// <summary>
        /// android下载路径
        /// </summary>
        public string AndroidWebPath { get; set; }
        /// <summary>
        /// ios下载地址
        /// </summary>
       public string IosWebPath { get; set; }
        /// <summary>
        /// 版本描述
        /// </summary>
       public string Describe { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
       public string Remark { get; set; }
        /// <summary>
        /// 是否强制更新
        /// </summary>
       public bool IsConstraint { get; set; }
        /// <summary>
        /// Android 文件大小
        /// </summary>
       public long AndroidSize { get; set; }
        /// <summary>
        /// IOS文件大小
        /// </summary>
       public long IosSize { get; set; }
    }
}
