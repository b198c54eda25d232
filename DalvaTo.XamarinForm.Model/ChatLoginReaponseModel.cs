namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 快速登录聊天返回值
    /// </summary>
    public class ChatLoginReaponseModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 用户的token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 是否可以聊天
        /// </summary>
        public bool CanChat { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 用户的头像地址
        /// </summary>
        public string HeadImage { get; set; }
    }
}
