/*
 * Response kinds. Create maps the first member to chat handling and the second to notice handling.
 */
namespace DalvaTo.Chat.Common
{
    public enum ResponseDataType
    {
        聊天,
        提示,
    }
}
