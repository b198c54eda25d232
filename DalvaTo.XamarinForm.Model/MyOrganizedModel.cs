using System;

namespace DalvaTo.XamarinForm.Model
{
   /// <summary>
   /// A demand the user published. Unlike MyJoinModel it has no OrderId or Rating, but it does
   /// carry a delete button.
   /// </summary>
   public class MyOrganizedModel
    {
            /// <summary>
            /// 需求ID
            /// </summary>
            public int DemandId { get; set; }


            /// <summary>
            /// The same enum that the order centre request filters by.
            /// </summary>
            public EnumDefine.OrderCenterOrderType OrderType { get; set; }

            /// <summary>
            /// Decimal amount, in the same units as MyJoinModel.Amount.
            /// </summary>
            public decimal Amount { get; set; }
            /// <summary>
            /// 客服人员
            /// </summary>
            public EnumDefine.Sex Sex { get; set; }
            /// <summary>
            /// 客户人数
            /// </summary>
            public int Num { get; set; }
            /// <summary>
            /// 需求地点
            /// </summary>
            public string Place { get; set; }
            /// <summary>
            /// 需求地点区省简略信息
            /// </summary>
            public string PlaceView { get; set; }
            /// <summary>
            /// 定单优先顺序
            /// </summary>
            public int OrderNum { get; set; }
            /// <summary>
            /// 订单状态
            /// </summary>
            public EnumDefine.CustomerDatingDemandStatus Status { get; set; }
            /// <summary>
            /// 订单发布时间
            /// </summary>
            public Nullable<DateTime> PublishTime { get; set; }
    /// <summary>
    /// 订单开始时间
    /// </summary>
            public DateTime DatingTime { get; set; }
    /// <summary>
    /// 订单删除按钮
    /// </summary>
            public DeleteBtnModel DeleteBtnInfo { get; set; }
    }
}
