/*
 * Handles the order side of appointments on the server. It covers paged lists of organized, joined
 * and room orders, order details, deletion, the list of payers not yet refunded, order creation,
 * payment polling and charge-back requests. Every method hands its argument to the one BaseService
 * made in the constructor, tagged with its own API function type. Each returns the response model,
 * or only its boolean flag in the delete, pay-check and room charge-back calls. Most methods
 * rethrow a plain Exception that keeps only the message, but RoomOrderChargeBack and
 * ChargeBackOrder let exceptions pass through unchanged.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;

namespace DalvaTo.App.SharedProject
{
    public class OrderCenterService : IOrderCenterService
    {
        BaseService _baseService;
        public OrderCenterService()
        {
            _baseService = new BaseService();
        }

        /// <summary>Ta发起的约会</summary>
        /// <returns></returns>
        public SplitPageResult<MyOrganizedModel> MyOrganized(MyOrderCenterRequestModel model)
        {
            try
            {
                // MyOrganized, MyJoin and RoomOrder all take the same MyOrderCenterRequestModel.
                // Only the function type and the item type of the paged result differ.
                return _baseService.RequestAndResponse<MyOrderCenterRequestModel, SplitPageResult<MyOrganizedModel>>(model, ApiFunctionType.MyOrganized);
            }

            catch (Exception ex)
            {
                // The rethrown Exception keeps the message but loses the original type and stack
                // trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>Ta参与的约会</summary>
        /// <returns></returns>
        public SplitPageResult<MyJoinModel> MyJoin(MyOrderCenterRequestModel model)
        {
            try
            {
                return _baseService.RequestAndResponse<MyOrderCenterRequestModel, SplitPageResult<MyJoinModel>>(model, ApiFunctionType.MyJoin);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>Ta的创建房间的订单 房主</summary>
        /// <returns></returns>
        public SplitPageResult<RoomOrderModel> RoomOrder(MyOrderCenterRequestModel model)
        {
            try
            {
                return _baseService.RequestAndResponse<MyOrderCenterRequestModel, SplitPageResult<RoomOrderModel>>(model, ApiFunctionType.RoomOrder);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>订单详情——登陆者参与的，或者是登陆者发起的。</summary>
        /// <returns></returns>
        public OrderDetailModel MyOrderDetail(int ID)
        {
            try
            {
                // The order ID is the only request value. MyOrderDetail and MyCenterOrderDetail
                // both return an OrderDetailModel and differ only in the function type.
                return _baseService.RequestAndResponse<int, OrderDetailModel>(ID, ApiFunctionType.MyOrderDetail);
            }

            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>中心订单详情</summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public OrderDetailModel MyCenterOrderDetail(int ID)
        {
            try
            {
                return _baseService.RequestAndResponse<int, OrderDetailModel>(ID, ApiFunctionType.MyCenterOrderDetail);
            }

            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>删除约会订单</summary>
        /// <returns></returns>
        public bool MyOrderDelete(int ID)
        {
            try
            {
                BoolResultModel _returnmodel = new BoolResultModel();
                // The response overwrites the BoolResultModel created above, and only its Result
                // flag is returned. If BaseService returned null, reading Result would throw, and
                // the catch would rethrow that exception.
                _returnmodel = _baseService.RequestAndResponse<int, BoolResultModel>(ID, ApiFunctionType.MyOrderDelete);
                return _returnmodel.Result;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>删除中心订单</summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool OrderCenterDelete(DeleteOrderModel model)
        {
            try
            {
                BoolResultModel _returnmodel = new BoolResultModel();
                // Unlike MyOrderDelete, this delete takes a DeleteOrderModel instead of a bare ID,
                // and is sent under OrderCenterDelete.
                _returnmodel = _baseService.RequestAndResponse<DeleteOrderModel, BoolResultModel>(model, ApiFunctionType.OrderCenterDelete);
                return _returnmodel.Result;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>显示友好用户支付未退款的列表</summary>
        /// <returns></returns>
        public List<MyUnsettledPersonnelResponseModel> UnsettledPersonnelResponse(int Id)
        {
            try
            {
                // This returns a plain List instead of a paged result, with Id sent as the only
                // request value.
                return _baseService.RequestAndResponse<int, List<MyUnsettledPersonnelResponseModel>>(Id, ApiFunctionType.MyUnsettledPersonnelResponse);


            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }


        /// <summary>生成订单</summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public MyOrderCenterResponseModel OrderInfo(ServantOrderEndModel model)
        {
            try
            {
                // The ServantOrderEndModel is sent under MyServantOrderEnd, and the
                // MyOrderCenterResponseModel comes back as it is.
                return _baseService.RequestAndResponse<ServantOrderEndModel, MyOrderCenterResponseModel>(model, ApiFunctionType.MyServantOrderEnd);


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>轮询服务器看支付状态</summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool OrderIsPay(OrderPayNoModel model)
        {
            try
            {
                OrderPayIsPayType resultvalue = new OrderPayIsPayType();

                // Each call makes exactly one request and returns the OrderPay flag of the
                // response. Any repetition for polling is left to the caller.
                resultvalue = _baseService.RequestAndResponse<OrderPayNoModel, OrderPayIsPayType>(model, ApiFunctionType.MyOrderPayIsPay);
                return resultvalue.OrderPay;

            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }



        public ChargeBackResponseModel ChargeBack(ChargeBackRequestModel model)
        {
            try
            {
                // A ChargeBackRequestModel is sent under UserChargeBack, and the full response
                // model is returned.
                return _baseService.RequestAndResponse<ChargeBackRequestModel, ChargeBackResponseModel>(model, ApiFunctionType.UserChargeBack);


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 房主请求退款
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool RoomOrderChargeBack(ChargeBackOrderModel model)
        {
            // Result is read straight off the response with no try block, so a BaseService
            // exception reaches the caller as it is. A null response would throw here.
            return _baseService.RequestAndResponse<ChargeBackOrderModel, BoolResultModel>(model, ApiFunctionType.RoomOrderChargeBack).Result;
        }

        public ChargeBackOrderResponseModel ChargeBackOrder(ChargeBackOrderRequestModel model)
        {
            // This call also has no try block, so exceptions from BaseService propagate unchanged.
            return _baseService.RequestAndResponse<ChargeBackOrderRequestModel, ChargeBackOrderResponseModel>(model, ApiFunctionType.ChargeBackOrder);
        }
    }
}
