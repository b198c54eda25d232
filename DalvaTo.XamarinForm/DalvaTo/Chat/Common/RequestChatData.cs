using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 需求、响应 聊天 请求实体
    /// </summary>
    public class RequestChatData : RequestData
    {
        /// <summary>
        /// 客户端用户Token
        /// </summary>

        public string SendUserToken { get; set; }

        /// <summary>
        /// 接收方UserId
        /// </summary>

        public int ReceiveUserId { get; set; }

        /// <summary>
        /// 需求id
        /// </summary>
        public int DemandId { get; set; }
        /// <summary>
        /// 聊天内容类型
        /// </summary>
        public ChatContentType ContentType { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>

        public string Message { get; set; }
        /// <summary>
        /// 音频文件
        /// </summary>
        public byte[] Audio { set; get; }

        /// <summary>
        /// 音频时长
        /// </summary>
        public int? AudioDuration { set; get; }
        /// <summary>
        /// Each subclass fixes its Type in the constructor; the base class has no setter, so this
        /// is the only place it is set.
        /// </summary>
        public RequestChatData()
        {
            // Marks this as a chat request so the server routes it to chat handling.
            _type = RequestDataType.聊天;
        }

    }
}
