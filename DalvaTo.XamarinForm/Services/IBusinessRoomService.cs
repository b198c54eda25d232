/*
 * Declares business-room lookups: two calls keyed by a DemandIDandResponseID pair, one keyed by an
 * order ID.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IBusinessRoomService
    {
        /// <summary>
        /// 商业包厢风格列表
        /// </summary>
        /// <param name="model">需求单编号和响应单编号</param>
        /// <returns></returns>
        BusinessRoomResponseModel GetBusinessRoom(DemandIDandResponseID model);

        /// <summary>
        /// 商业包厢订单附加服务列表
        /// </summary>
        /// <param name="model">需求单编号和响应单编号</param>
        /// <returns></returns>
        BusinessRoomOrderAdditionResponseModel GetBusinessRoomOrderAddition(DemandIDandResponseID model);

        /// <summary>
        /// Unlike the calls above, this takes a plain order ID rather than a demand/response pair.
        /// </summary>
        BusinessRoomOrderDetailModel GetBusinessRoomOrderDetail(int orderID);
    }
}
