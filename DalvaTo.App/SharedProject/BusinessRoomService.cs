/*
 * Groups the merchant room calls: listing rooms, reserving, order add-on info and order details.
 * Each call sends its argument through one shared BaseService.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.App.SharedProject
{
    /// <summary>
    /// 获取商家订单部分详情
    /// </summary>
    public class BusinessRoomService : IBusinessRoomService
    {
        private BaseService _baseService;
        public BusinessRoomService()
        {
            _baseService = new BaseService();
        }
        /// <summary>
        /// 获取商家包厢列表
        /// </summary>
        /// <returns></returns>
        public BusinessRoomResponseModel GetBusinessRoom(DemandIDandResponseID model)
        {
            return _baseService.RequestAndResponse<DemandIDandResponseID, BusinessRoomResponseModel>(model, ApiFunctionType.BusinessRoomList);
        }
        /// <summary>
        /// 商家预约
        /// </summary>
        public void getroom()
        {
            // The reservation is sent with a newly constructed, unpopulated model. The server's
            // RoomReserveReturnModel reply is discarded, so callers cannot see the outcome.
            RoomReserveModel reservemodel = new RoomReserveModel();
            _baseService.RequestAndResponse<RoomReserveModel, RoomReserveReturnModel>(reservemodel, ApiFunctionType.BusinessRoomReserve);
        }
        /// <summary>
        /// 获取商家订单的附加信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BusinessRoomOrderAdditionResponseModel GetBusinessRoomOrderAddition(DemandIDandResponseID model)
        {
            return _baseService.RequestAndResponse<DemandIDandResponseID, BusinessRoomOrderAdditionResponseModel>(model, ApiFunctionType.GetBusinessOrderRoomInfo);
        }
        /// <summary>
        /// 获取商家订单详情
        /// </summary>
        /// <param name="orderID"></param>
        /// <returns></returns>
        public BusinessRoomOrderDetailModel GetBusinessRoomOrderDetail(int orderID)
        {
            // A bare int can be the request model because BaseService serializes whatever it is
            // given. For example, 42 becomes the Para string "42".
            return _baseService.RequestAndResponse<int, BusinessRoomOrderDetailModel>(orderID, ApiFunctionType.GetBusinessOrderDetail);
        }
    }
}
