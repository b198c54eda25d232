/*
 * Carries the phone number that a registration text message is requested for.
 */
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 发送注册短信参数
    /// </summary>
    public class CustomerRegSmsGet
    {
        public string PhoneNO { get; set; }
    }
}
