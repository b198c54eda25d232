using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 意见反馈
    /// </summary>
    public class IdeaInfoModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contacts { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string ContactNumber { get; set; }
        /// <summary>
        /// 建议
        /// </summary>
        public string Info { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime { get; set; }
        /// <summary>
        /// 提交始发 SendUser-手机端提交 ManageWeb-管理端提交 ApiWeb-后台接口提交
        /// </summary>
        public string SendUser { get; set; }
    }
}
