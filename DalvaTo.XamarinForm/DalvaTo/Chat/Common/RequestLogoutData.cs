/*
 * Logout request data: a user token, tagged with the logout request type.
 */
namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 退出登录操作请求数据
    /// </summary>
    public class RequestLogoutData : RequestData
    {
        /// <summary>
        /// 绑定ClientId
        /// </summary>
        public string UserToken { get; set; }

        public RequestLogoutData()
        {
            // Type has no setter, so this constructor fixes it.
            _type = RequestDataType.退出登录;
        }

    }
}
