/*
 * Request kinds sent to the chat server, with implicit values 0 through 6 in declaration order.
 */
namespace DalvaTo.Chat.Common
{
    public enum RequestDataType
    {
        聊天,
        用户登录,
        退出登录,
        提示,
        结束需求,
        收到聊天消息,//用户接收到聊天信息后发送
        收到通知消息,//用户接收到通知信息后发送
    }
}
