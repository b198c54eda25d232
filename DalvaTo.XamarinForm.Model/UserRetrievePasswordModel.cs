namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 找回密码请求Model
    /// </summary>
    public class UserRetrievePasswordModel
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        public string Pwd { get; set; }
        /// <summary>
        /// 短信验证码
        /// </summary>
        public string PhoneMessage { get; set; }
    }
}
