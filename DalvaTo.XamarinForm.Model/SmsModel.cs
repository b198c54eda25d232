/*
 * A phone-number request, and a response that carries a code string.
 */
namespace DalvaTo.XamarinForm.Model
{
    public class PhoneRequstModel
    {
        public string phone { get; set; }

    }
    public class PhoneResponseModel
    {
        public string code { get; set; }

    }
}
