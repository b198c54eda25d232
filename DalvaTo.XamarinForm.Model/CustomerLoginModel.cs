namespace DalvaTo.XamarinForm.Model
{
	/// <summary>
	/// 登陆请求Model
	/// </summary>
   public class CustomerLoginModel
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord { get; set; }

    }
}
