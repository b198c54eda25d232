/*
 * Declares the order-center contract. Paged lists of organized, joined and room orders share one
 * MyOrderCenterRequestModel, while detail, delete and settlement calls are keyed by an integer ID.
 * Payment checks and charge-back calls take their own request models.
 */
using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    public interface IOrderCenterService
    {
        /// <summary>
        /// 我的组织的列表
        /// </summary>
        /// <returns></returns>
        SplitPageResult<MyOrganizedModel> MyOrganized(MyOrderCenterRequestModel model);

        /// <summary>
        /// 我的参与列表
        /// </summary>
        /// <returns></returns>
        SplitPageResult<MyJoinModel> MyJoin(MyOrderCenterRequestModel model);

        /// <summary>
        /// 我的预订列表
        /// </summary>
        /// <returns></returns>
        SplitPageResult<RoomOrderModel> RoomOrder(MyOrderCenterRequestModel model);

        /// <summary>
        /// 订单中心的订单详情
        /// </summary>
        /// <returns></returns>
        OrderDetailModel MyCenterOrderDetail(int ID);

        /// <summary>
        /// 约会下的订单详情
        /// </summary>
        /// <returns></returns>
        OrderDetailModel MyOrderDetail(int ID);

        /// <summary>
        /// MyOrderDelete is keyed by ID only, whereas OrderCenterDelete takes a DeleteOrderModel;
        /// both return bool.
        /// </summary>
        bool MyOrderDelete(int ID);


        bool OrderCenterDelete(DeleteOrderModel model);

        /// <summary>
        /// 订单的未结算人员
        /// </summary>
        /// <returns></returns>
        List<MyUnsettledPersonnelResponseModel> UnsettledPersonnelResponse(int ID);

        /// <summary>
        /// (需求单中小二点击下一步，向用户发起一次跟预订有关的最初创建)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        MyOrderCenterResponseModel OrderInfo(ServantOrderEndModel model);

        bool OrderIsPay(OrderPayNoModel model);

        /// <summary>
        /// Charge-back has three entry points: ChargeBack and ChargeBackOrder return response
        /// models, while RoomOrderChargeBack returns only a bool.
        /// </summary>
        ChargeBackResponseModel ChargeBack(ChargeBackRequestModel model);

        bool RoomOrderChargeBack(ChargeBackOrderModel model);

        ChargeBackOrderResponseModel ChargeBackOrder(ChargeBackOrderRequestModel model);
    }
}
