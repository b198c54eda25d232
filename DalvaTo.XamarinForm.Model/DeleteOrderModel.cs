using System;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 需求或响应删除接口请求实体
    /// </summary>
    public class DeleteOrderModel
    {
     
        /// <summary>
        /// 需求或响应ID
        /// </summary>
       public int ID { get; set; }
        /// <summary>
       /// 订单类型 一对一的需求、一对多的点对点有约还有响应的订单删除类型
        /// </summary>
       public  EnumDefine.OrderCenterOrderType Type { get; set; }
    }
}
