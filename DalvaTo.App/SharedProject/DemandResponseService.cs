/*
 * Wraps calls about responses to demands: each method sends its request model under one
 * ApiFunctionType code through its own BaseService and returns the typed result. Unlike the demand
 * service, the yes/no calls here hand back the BoolResultModel wrapper itself, not a bare bool.
 * DeleteDemandRequestModel is the request for three different calls, listing, deleting and order
 * creation, told apart only by their codes.
 */
using System.Collections.Generic;
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// Response calls: each method is one API function code.
    /// </summary>
    public class DemandResponseService : IDemandResponseService
    {
        /// <summary>
        /// Created in the constructor and shared by all calls of this instance.
        /// </summary>
        BaseService _baseService;
        public DemandResponseService()
        {
            _baseService = new BaseService();
        }

        public MyDatingDemandDetailsUserModel ConfirmCustomer(ResponseChooseRequestModel model)
        {
            return _baseService.RequestAndResponse<ResponseChooseRequestModel, MyDatingDemandDetailsUserModel>(model, ApiFunctionType.选择响应者);
        }

        public DemandResponseReturnModel ResponseDatingDemand(DemandResponseRequestModel model)
        {
            return _baseService.RequestAndResponse<DemandResponseRequestModel, DemandResponseReturnModel>(model, ApiFunctionType.需求响应);
        }

        /// <summary>
        /// Same request type as DeleteResponse and FriendShipDemandResponseOrder; only the function
        /// code makes this a list call.
        /// </summary>
        public List<ResponseListModel> ResponseListByUid(DeleteDemandRequestModel model)
        {
            return _baseService.RequestAndResponse<DeleteDemandRequestModel, List<ResponseListModel>>(model, ApiFunctionType.响应列表);
        }

        /// <summary>
        /// Returns the wrapper, so the caller reads Result itself.
        /// </summary>
        public BoolResultModel DeleteResponse(DeleteDemandRequestModel model)
        {
            return _baseService.RequestAndResponse<DeleteDemandRequestModel, BoolResultModel>(model, ApiFunctionType.响应列表删除响应);
        }

        public DemandResponseReturnModel RecommendedResponseDemond(RecommendedResponseDemondModel model)
        {
            return _baseService.RequestAndResponse<RecommendedResponseDemondModel, DemandResponseReturnModel>(model, ApiFunctionType.选择推荐者);
        }

        public CustomerDatingCreateResponseModel NewCustomerDatingDemand(UIDModel model)
        {
            // Takes a UIDModel as its request and answers with the same model type that demand
            // creation returns.
            return _baseService.RequestAndResponse<UIDModel, CustomerDatingCreateResponseModel>(model, ApiFunctionType.查询正在发布的需求);
        }

        public BoolResultModel FriendShipDemandResponseOrder(DeleteDemandRequestModel model)
        {
            return _baseService.RequestAndResponse<DeleteDemandRequestModel, BoolResultModel>(model, ApiFunctionType.友情约生成订单);
        }

        public BoolResultModel DemandHasResponse(DemandHasResponseRequestModel model)
        {
            return _baseService.RequestAndResponse<DemandHasResponseRequestModel, BoolResultModel>(model, ApiFunctionType.查询需求是否被当前用户响应);
        }
    }
}
