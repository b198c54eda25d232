namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 聊天登录请求
    /// </summary>
    public class ChatLoginRequestModel
    {
        /// <summary>
        /// 登录的Token,和 UserId二选一
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 登录的UserID和Token二选一
        /// </summary>
        public int? UserId { get; set; }
    }
}
