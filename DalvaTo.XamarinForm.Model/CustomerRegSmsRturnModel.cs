/*
 * Holds the verification code sent by text message and the phone number it went to.
 */
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 发送短信返回参数
    /// </summary>
    public class CustomerRegSmsRturnModel
    {
        public string SmsVerificationCode { get; set; }

        public string PhoneNO { get; set; }
    }
}
