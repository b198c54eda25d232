using System;
namespace DalvaTo.XamarinForm.Model
{
      /// <summary>
      /// Query by user name alone.
      /// </summary>
      public class ServantOrderSelectModel
    {

        public string  UserName { get; set; }

    }
      /// <summary>
      /// 包房预订单返回单
      /// </summary>
    public class ServantOrderSelecReturntModel
    {

        #region 服务约单所需
        /// <summary>
        /// 需求者id
        /// </summary>
        public int DemandID { get; set; }
        /// <summary>
        /// The int ID and the string OrderID below are both described as the order ID. They differ
        /// in type, so keep them apart. Unlike the start and end replies, this model has no
        /// ResponseIsStart or ResponseIsEnd flags.
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// 订单Id
        /// </summary>
        public int ID { get; set; }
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
        /// Name of the responding user, where the other reply models carry only the ID.
        /// </summary>
        public string ResponseCustomerUserName { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 约客订单状态
        /// </summary>
        public EnumDefine.OrderStatus Status { get; set; }
        /// <summary>
        /// 约客订单记录表状态
        /// </summary>
        public EnumDefine.OrderRecordStatu OrderRecordStatus { get; set; }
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
        /// 响应者开始时间
        /// </summary>
        public DateTime? ResponseStartTime { get; set; }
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
        #endregion


    }
}
