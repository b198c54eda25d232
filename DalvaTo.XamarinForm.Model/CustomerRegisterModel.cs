namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 客户注册请求Model
    /// </summary>
    public class CustomerRegModel
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNO
        {
            // Phone number used as the login account; the verification code below is sent with it.
            get;
            set;
        }

        /// <summary>
        /// 登陆密码
        /// </summary>
        public string PassWord
        {
            get;
            set;
        }

        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex Sex
        {
            get;
            set;
        }

        /// <summary>
        /// 验证码
        /// </summary>
        public string VerifyCode
        { get; set; }
    }

    /// <summary>
    /// 注册 返回值Model
    /// </summary>
    public class CustomerRegReturnModel
    {
        /// <summary>
        /// Tokent
        /// </summary>
        public string Token
        {
            // Token returned on registration; AppApiMethodModel carries a token of the same kind
            // on later calls.
            get;
            set;
        }

        /// <summary>
        /// 手机号
        /// </summary>
        public  string PhoneNO
        {
            get;
            set;
        }
    }
}
