/*
 * Declares one SMS send call from a PhoneRequstModel to a PhoneResponseModel.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IPhoneSendService
    {
        PhoneResponseModel SendSMS(PhoneRequstModel phone);
    }
}
