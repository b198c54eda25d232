using System;
using System.Runtime.CompilerServices;
namespace DalvaTo.XamarinForm.Model
{
      /// <summary>
      /// The reservation request carries the token in the body alongside the room ID.
      /// </summary>
      public class RoomReserveModel
    {
        /// <summary>
        /// 房间ID
        /// </summary>
        public int roomID  { get; set; }
        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }
    }

    /// <summary>
    /// Reply to a reservation. Price, TotalPrice, TotalAmount and OrderAmount are separate figures,
    /// and TotalAmount is what was actually paid. OrderID is a string here but an int in
    /// RoomOrderModel. PayTime is nullable, while StartTime and EndTime are not.
    /// </summary>
    public class RoomReserveReturnModel 
        {
            /// <summary>
            /// 总价格
            /// </summary>
            public decimal TotalPrice { get; set; }
            /// <summary>
            /// 单价
            /// </summary>
            public decimal Price { get; set; }
            /// <summary>
            /// 约包间时间
            /// </summary>
            public string PreOrderTime { get; set; }

            /// <summary>
            /// 状态
            /// </summary>
            public EnumDefine.OrderStatus Status { get; set; }
            /// <summary>
            /// 起始时间
            /// </summary>
            public DateTime StartTime { get; set; }
            /// <summary>
            /// 结束时间
            /// </summary>
            public DateTime EndTime { get; set; }
            /// <summary>
            /// 实际支付
            /// </summary>
            public decimal TotalAmount { get; set; }
            /// <summary>
            /// 订单Id
            /// </summary>
            public string OrderID { get; set; }

            /// <summary>
            /// 订单金额
            /// </summary>
            public decimal OrderAmount { get; set; }

            /// <summary>
            /// 支付状态
            /// </summary>
            public EnumDefine.OrderPayStatus PayStatus { get; set; }
            /// <summary>
            /// 支付时间
            /// </summary>
            public Nullable<DateTime> PayTime { get; set; }

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime CreateTime { get; set; }
    }
}
