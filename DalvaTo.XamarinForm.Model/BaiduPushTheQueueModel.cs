using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 消息推送队列
    /// </summary>
    public class BaiduPushTheQueueModel
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Des { get; set; }
        /// <summary>
        /// 推送方式
        /// </summary>
        public int PushType { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public int MsgType { get; set; }
        /// <summary>
        /// api类型
        /// </summary>
        public EnumDefine.ApiFunctionType ApiType { get; set; }
        /// <summary>
        /// 消息ID
        /// </summary>
        public int DataID { get; set; }

        /// <summary>
        /// 客户接受这个id
        /// </summary>
        public int CustomerUserID { get; set; }
        /// <summary>
        /// 进入队列时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 是否推送状态
        /// </summary>
        public bool IsPush { get; set; }
        /// <summary>
        /// 推送时间
        /// </summary>
        public DateTime? PushTime { get; set; }
        
    }
}
