/*
 * Login request data: a user token, tagged with the login request type.
 */
namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 登录操作请求数据
    /// </summary>
    public class RequestLoginData : RequestData
    {
        /// <summary>
        /// 绑定ClientId
        /// </summary>
        public string UserToken { get; set; }

        public RequestLoginData()
        {
            // Type has no setter, so this constructor fixes it.
            _type = RequestDataType.用户登录;
        }

    }
}
