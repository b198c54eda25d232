using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// Contract for responding to demands and for managing responses after an order is cancelled.
    /// </summary>
    public interface IDemandResponseService
    {
        /// <summary>
        /// Confirms the chosen customer and returns the user details shown for the demand.
        /// </summary>
        MyDatingDemandDetailsUserModel ConfirmCustomer(ResponseChooseRequestModel model);

        /// <summary>
        /// 响应发布的需求
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        DemandResponseReturnModel ResponseDatingDemand(DemandResponseRequestModel model);

        /// <summary>
        /// 根据用户UID获取前5个响应信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        List<ResponseListModel> ResponseListByUid(DeleteDemandRequestModel model);

        /// <summary>
        /// 删除响应
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        BoolResultModel DeleteResponse(DeleteDemandRequestModel model);

        /// <summary>
        /// 平台推荐响应需求
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        DemandResponseReturnModel RecommendedResponseDemond(RecommendedResponseDemondModel model);

        //订单取消后创建一个新需求单
        CustomerDatingCreateResponseModel NewCustomerDatingDemand(UIDModel model);

        /// <summary>
        /// 订单取消后改变响应状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        BoolResultModel FriendShipDemandResponseOrder(DeleteDemandRequestModel model);

        /// <summary>
        /// Reports whether the demand already has a response, wrapped in a BoolResultModel.
        /// </summary>
        BoolResultModel DemandHasResponse(DemandHasResponseRequestModel model);

    }
}
