/*
 * Wraps the in-transit money statistics call as an IAccountMoneyOnWayService. The request model is
 * passed unchanged to BaseService with the GetNotGotMoneyInfo code.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// 获取用户未到账的统计的接口
    /// </summary>
    public class AccountMoneyOnWayService : IAccountMoneyOnWayService
    {
        private BaseService _baseService;
        public AccountMoneyOnWayService()
        {
            _baseService = new BaseService();
        }
        /// <summary>
        /// 统计在途款
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<AccountMoneyOnWayResponseModel> GetUserNotGotMoneyInfo(AccountMoneyOnWayRequestModel model)
        {
            try
            {
                return _baseService.RequestAndResponse<AccountMoneyOnWayRequestModel, List<AccountMoneyOnWayResponseModel>>(model, ApiFunctionType.GetNotGotMoneyInfo);
            }
            catch (Exception e)
            {
                // Only an exception that escapes RequestAndResponse reaches here. It is rethrown
                // as a plain Exception that keeps the message but not the original type or stack.
                throw new Exception(e.Message);
            }
        }
    }
}
