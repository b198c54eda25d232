using System;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// A demand the user joined. OrderId is a string here, while DemandId and Rating.OrderId are
    /// ints, so the two order IDs cannot be compared directly.
    /// </summary>
    public class MyJoinModel
    {
            /// <summary>
            /// 需求ID
            /// </summary>
            public int DemandId { get; set; }
            /// <summary>
            /// 订单id
            /// </summary>
            public string OrderId { get; set; }
            /// <summary>
            /// 支付金额
            /// </summary>
            public decimal Amount { get; set; }
            /// <summary>
            /// 订单类型
            /// </summary>
            public EnumDefine.OrderCenterOrderType OrderType { get; set; }
                    /// MyJoin系列为我加入的字段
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
            /// 需求地点区名
            /// </summary>
            public string PlaceView { get; set; }
            /// <summary>
            /// 订单优先顺位
            /// </summary>
            public int OrderNum { get; set; }
            /// <summary>
            /// 需求订单所发布的约客状态

            /// </summary>
            public EnumDefine.CustomerDatingDemandStatus Status { get; set; }
            /// <summary>
            /// 加入订单时返回状态，用于客户端再次加入订单

            /// </summary>
            public EnumDefine.OrderStatus JoinStatus { get; set; }

            /// <summary>
            /// Nullable unlike DatingTime, so a list row has to handle a demand with no publish
            /// time.
            /// </summary>
            public Nullable<DateTime> PublishTime { get; set; }
            /// <summary>
            /// 我加入的需求中约客开始时间
            /// </summary>
            public DateTime DatingTime { get; set; }
            /// <summary>
            /// 当前订单的评价实体

            /// </summary>
            public IsRatingModel Rating { get; set; }
    }
}
