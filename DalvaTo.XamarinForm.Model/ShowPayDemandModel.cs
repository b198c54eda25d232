using System;
using System.Runtime.CompilerServices;
namespace DalvaTo.XamarinForm.Model
{
      /// <summary>
      /// Lower-case demandID is the key sent for the payment summary.
      /// </summary>
      public class ShowPayDemandModel
    {
        /// <summary>
        /// 需求ID
        /// </summary>
        public int demandID  { get; set; }

    }

    /// <summary>
    /// Payment view of a demand, with the same fields as the start reply minus OrderID and plus
    /// TotalPrice. Price and TotalPrice are separate figures. PayTime is not nullable, so an unpaid
    /// demand still carries a DateTime value.
    /// </summary>
    public class ShowPayDemandReturnModel
    {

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

        /// <summary>
        /// 客户总价格
        /// </summary>
        public decimal TotalPrice { get; set; }
    }

     /// <summary>
     /// Identifies what a payment record refers to. Type chooses between recharge and payment,
     /// which the comment gives as 0 and 1. If those enum values move, the meaning of what is sent
     /// changes.
     /// </summary>
     public class DemandIDandResponseID
    {

        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandID { get; set; }
        /// <summary>
        /// 响应ID
        /// </summary>
        public int ResponseID { get; set; }
     
        /// <summary>
        /// 需求ID类型(充值类型为0，支付类型为1)
        /// </summary>
        public EnumDefine.FinancialRecordSourceType Type { get; set; }
        
    }
}
