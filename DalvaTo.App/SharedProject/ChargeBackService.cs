/*
 * Retrieves the full-refund record list from the server. The request is sent through BaseService
 * with the ChargeBackInfo function code.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// 全返记录service
    /// </summary>
    public class ChargeBackService : IChargeBackService
    {
        private BaseService _baseService;
        public ChargeBackService()
        {
            _baseService = new BaseService();
        }
        /// <summary>
        /// 获取全返记录的列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ChargeBackInfoResponseModel GetBusinessRoom(ChargeBackInfoRequestModel model)
        {
            try { return _baseService.RequestAndResponse<ChargeBackInfoRequestModel, ChargeBackInfoResponseModel>(model, ApiFunctionType.ChargeBackInfo); }
            catch (Exception e)
            {
                // Reached only by exceptions escaping RequestAndResponse. It rethrows them as a
                // plain Exception with the same message, so the original exception type is lost.
                throw new Exception(e.Message);
            }
        }
    }
}
