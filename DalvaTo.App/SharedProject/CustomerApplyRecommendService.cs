/*
 * Wraps four server calls about a customer's recommendation application: a payment check,
 * submitting the application, changing its amount and reading its status. Each method passes its
 * argument to the one BaseService that this service creates, together with its own API function
 * type. The method then either returns the boolean Result of the response or returns the response
 * model as it is. Exceptions are caught and rethrown as a plain Exception that carries only the
 * original message.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;

namespace DalvaTo.App.SharedProject
{
    public class CustomerApplyRecommendService : ICustomerApplyRecommendedService
    {
        BaseService _baseService;

        public CustomerApplyRecommendService()
        {
            _baseService = new BaseService();
        }

        /// <summary>用户是否支付成功</summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public bool UseraccpteStatus(int uid)
        {
            try
            {
                BoolResultModel _returnmodel = new BoolResultModel();
                // The response replaces the BoolResultModel created on the line above, and only
                // its Result flag goes back to the caller.
                _returnmodel = _baseService.RequestAndResponse<int, BoolResultModel>(uid, ApiFunctionType.UserApplyPay);
                return _returnmodel.Result;

            }
            catch (System.Exception ex)
            {

                // The new Exception keeps the original message but not the original exception type
                // or stack trace, so callers can only catch Exception.
                throw new System.Exception(ex.Message);
            }
        }


        public bool UserApplyRecommended(CustomerApplyRecommendedModel model)
        {

            try
            {
                BoolResultModel _returnmodel = new BoolResultModel();
                // The whole application model is sent under CustomerApplyRecommend, and the caller
                // sees only the true or false flag.
                _returnmodel = _baseService.RequestAndResponse<CustomerApplyRecommendedModel, BoolResultModel>(model, ApiFunctionType.CustomerApplyRecommend);
                return _returnmodel.Result;

            }
            catch (System.Exception ex)
            {

                throw new System.Exception(ex.Message);
            }
        }
        public CustomerApplyRecommendedResponseModel UserEditMoney(CustomerApplyRecommendedModel model)
        {

            try
            {
                // The same CustomerApplyRecommendedModel is sent here, but under UserEditMoney,
                // and the full response model is returned.
                return _baseService.RequestAndResponse<CustomerApplyRecommendedModel, CustomerApplyRecommendedResponseModel>(model, ApiFunctionType.UserEditMoney);
            }
            catch (System.Exception ex)
            {

                throw new System.Exception(ex.Message);
            }
        }

        public CustomerApplyRecommendedStatusModel GetStutaUser(int id)
        {
            try
            {
                // The id is the only request value and is sent under UserStatus.
                return _baseService.RequestAndResponse<int, CustomerApplyRecommendedStatusModel>(id,ApiFunctionType.UserStatus);
            }
            catch (System.Exception ex)
            {

                throw new System.Exception(ex.Message);
            }
        }



    }
}
