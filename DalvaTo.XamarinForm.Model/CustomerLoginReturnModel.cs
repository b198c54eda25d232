namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 登陆返回值Model
    /// </summary>
    public class CustomerLoginReturnModel : ResponseModel
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// token
        /// </summary>
        public string Token { get; set; }
    }
}
