/*
 * Fetches appointment details shaped by the serving user's payment state, and fetches an Alipay
 * order string for payment. Both take the same DemandIDandResponseID model and go through a
 * BaseService owned by this service, with no exception handling.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    public class ShowPayDemandService : IShowPayDemandService
    {
        BaseService _baseService;


        public ShowPayDemandService()
        {
            _baseService = new BaseService();
        }
        /// <summary>
        /// 根据服务者是否支付显示对约会的详情
        /// </summary>
        /// <returns></returns>
        public ShowPayDemandDetailReturnModel ShowPayDemandDetail(DemandIDandResponseID model)
         {
            // The model is sent under DemandShowDetail, and the detail model comes back as it is.
            return _baseService.RequestAndResponse<DemandIDandResponseID, ShowPayDemandDetailReturnModel>(model, ApiFunctionType.DemandShowDetail);
        }


        /// <summary>获得支付宝订单字符串</summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public AlipayOrderStringModel GetAlipayOrderString(DemandIDandResponseID model)
        {
            // The same ID pair is sent under GetAlipaySignString, and the AlipayOrderStringModel
            // is returned to the caller.
            return _baseService.RequestAndResponse<DemandIDandResponseID, AlipayOrderStringModel>(model, ApiFunctionType.GetAlipaySignString);
        }
    }

}
