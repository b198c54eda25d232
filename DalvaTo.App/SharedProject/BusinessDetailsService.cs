/*
 * Fetches a single merchant's details through BaseService using the GetBusinessDetailsInfo
 * function code.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// 单条商家详情
    /// </summary>
    public class BusinessDetailsService : IBusinessDetailsService
    {
        private BaseService _baseService;
        public BusinessDetailsService()
        {
            _baseService = new BaseService();
        }
        /// <summary>
        /// 返回单条商家详情的service
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BusinessDetailsReturnModel GetBusinessDetails(BusinessDetailsModel model)
        {
            // No exception handling is needed here. BaseService already reports failures on screen
            // and returns default(BusinessDetailsReturnModel).
            var data = _baseService.RequestAndResponse<BusinessDetailsModel, BusinessDetailsReturnModel>(model, ApiFunctionType.GetBusinessDetailsInfo);
            return data;
        }
    }
}
