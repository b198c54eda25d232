/*
 * Asks the server to send an SMS for the given phone request, through a BaseService owned by this
 * service under the Send function type. Any failure is rethrown as a plain Exception that keeps
 * the message.
 */
using System;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.App.Service.HttpRequest;

namespace DalvaTo.App.SharedProject
{
    public class PhoneSendService : IPhoneSendService
    {
        BaseService _baseService;
        public PhoneSendService()
        {
            _baseService = new BaseService();
        }
        public PhoneResponseModel SendSMS(PhoneRequstModel phone)
        {
            try
            {
                // The phone model is passed through unchanged, and the server's PhoneResponseModel
                // is returned as it is.
                return _baseService.RequestAndResponse<PhoneRequstModel,PhoneResponseModel>(phone,ApiFunctionType.Send);
            }
            catch (Exception ex)
            {
                 
                throw new Exception(ex.Message);
            }
        }
    }
}
