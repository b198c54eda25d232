namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 收到 通知消息推送 回复
    /// 
    /// RequestData Type :收到通知消息
    /// </summary>
    public class RequestReceiveClientData : RequestData
    {
        /// <summary>
        /// 消息Id
        /// </summary>
        public long MessageId { get; set; }

        /// <summary>
        /// Reply sent after a notification arrives; Type is fixed to the received-notification
        /// kind.
        /// </summary>
        public RequestReceiveClientData()
        {
            _type = RequestDataType.收到通知消息;
        }
    }
}
