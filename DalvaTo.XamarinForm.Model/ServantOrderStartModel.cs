using System;
using System.Runtime.CompilerServices;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Request to start an order, with the same shape as the end request.
    /// </summary>
    public class ServantOrderStartModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public int orderID { get; set; }

    }

    /// <summary>
    /// Same fields as ServantOrderEndReturnModel except OrderRecordStatus, which this reply lacks.
    /// PayTime is a plain DateTime, so a missing value reads as DateTime.MinValue, while StartTime,
    /// EndTime and the per-party times are nullable.
    /// </summary>
    public class ServantOrderStartReturnModel
    {
        
        /// <summary>
        /// 订单Id
        /// </summary>
        public string OrderID { get; set; }
        /// <summary>
        /// 约客需求客户ID
        /// </summary>
        public int DemandCustomerUserID { get; set; }
        /// <summary>
        /// 约客响应客户ID
        /// </summary>
        public int ResponseCustomerUserID { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 约客订单状态
        /// </summary>
        public EnumDefine.OrderStatus Status { get; set; }
        /// <summary>
        /// 约客订单生成时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        public EnumDefine.OrderPayStatus PayStatus { get; set; }
        /// <summary>
        /// 约客订单支付时间
        /// </summary>
        public DateTime PayTime { get; set; }
        /// <summary>
        /// 约客订单开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 约客订单结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// 约客需求客户评价与否
        /// </summary>
        public bool DemandHasRating { get; set; }
         /// <summary>
        /// 约客响应客户客户评价与否
        /// </summary>
        public bool ResponseHasRating { get; set; }
         /// <summary>
        /// 约客响应客户客户是否开始
        /// </summary>
        public bool ResponseIsStart { get; set; }

        /// <summary>
        /// 响应者开始时间
        /// </summary>
        public DateTime? ResponseStartTime { get; set; }
        /// <summary>
        /// 约客响应客户客户是否结束
        /// </summary>
        public bool ResponseIsEnd { get; set; }
        /// <summary>
        /// 响应者结束时间
        /// </summary>
        public DateTime? ResponseEndTime { get; set; }
        /// <summary>
        /// 约客需求客户客户是否结束
        /// </summary>
        public bool DemandIsEnd { get; set; }
        /// <summary>
        /// 需求者结束时间
        /// </summary>
        public DateTime? DemandEndTime { get; set; }

    }

}
