/*
 * Request body that names an order by its ID and order-center type, for a chargeback.
 */
using System;
namespace DalvaTo.XamarinForm.Model
{
    public class ChargeBackOrderModel
    {
        /// <summary>
        /// 退款订单的ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 需求或响应的退款状态枚举
        /// </summary>

        public EnumDefine.OrderCenterOrderType Type { get; set; }
    }
}
