/*
 * Acknowledges a pushed chat message by its MessageId, tagged with the received-chat request type.
 */
namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 收到 聊天消息推送 回复
    /// </summary>
    public class RequestReceiveChatData : RequestData
    {
        public long MessageId { get; set; }
        public RequestReceiveChatData()
        {
            _type = RequestDataType.收到聊天消息;
        }
    }
}
