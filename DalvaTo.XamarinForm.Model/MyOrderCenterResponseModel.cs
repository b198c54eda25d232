using System;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// One row of the order centre list, shared by demand and response views. ID is the list key,
    /// while OrderId is a separate string order number. Price, totalPrice and Amount are three
    /// distinct money fields. The fields in the region at the top only matter for responses.
    /// </summary>
    public class MyOrderCenterResponseModel
    {
        #region 我响应的需求还需要的附加字段
        /// <summary>
        /// 发起方客服响应时间专用
        /// </summary>
        public DateTime? ResponseTime { get; set; }
        /// <summary>
        /// 用于判断一对多的时间显示用
        /// </summary>
        public bool IsShow { get; set; }
        #endregion
        /// <summary>
        /// The same priority field as OrderNum on the joined and organized models.
        /// </summary>
        public int OrderNum { get; set; }
        /// <summary>
        /// 需求状态
        /// </summary>
        public EnumDefine.OrderStatus DemandStatus { get; set; }
        /// <summary>
        /// 页面需求时间说明
        /// </summary>
        public string PageShowTime { get; set; }

        /// <summary>
        /// 页面需求状态说明
        /// </summary>
        public string PageShowStatus { get; set; }

        /// <summary>
        /// 需求主键ID (用于订单列表数据的唯一标识)
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 需求的昵称或响应人的昵称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 订单中心订单需求用户ID
        /// </summary>
        public int DemandUserID { get; set; }

        /// <summary>
        /// 订单中心订单响应用户ID
        /// </summary>
        public int ResponseUserID { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public decimal totalPrice { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 响应是否约完字段

        /// </summary>
        public bool ResponseIsEnd { get; set; }
        /// <summary>
        /// 订单中心订单编号
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 需求是否约完字段

        /// </summary>
        public bool DemandIsEnd { get; set; }

        /// <summary>
        /// 订单中心订单金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 订单中心订单生成时间
        /// </summary>
        public DateTime GenerateTime { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public EnumDefine.OrderStatus Status { get; set; }

        /// <summary>
        /// 订单中心订单状态描述
        /// </summary>
        public string UserStatus { get; set; }

        /// <summary>
        /// Button text paired with UserStatus, carried as a string rather than an enum.
        /// </summary>
        public string StatuBtn { get; set; }

        /// <summary>
        /// 订单中心订单类型：一对一，一对多
        /// </summary>
        public EnumDefine.OrderCenterOrderType OrderType { get; set; }
        /// <summary>
        /// 订单中心订单指定约客的地址
        /// </summary>
        public string Place { get; set; }

        /// <summary>
        /// 订单中心订单头像
        /// </summary>
        public string HeadImage { get; set; }
        /// <summary>
        /// The circular version of HeadImage. Both are path strings and either may be null.
        /// </summary>
        public string CircleHeadImage { get; set; }
        /// <summary>
        /// 订单中心订单，一对一的用户性别、一对多的指定约客人力
        /// </summary>
        public EnumDefine.Sex Sex { get; set; }
        /// <summary>
        /// 订单中心一对多，指定人数
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// 订单中心订单约客时间
        /// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// 90天后换约场景
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// Text form of the time. StartTime and EndTime are nullable and may not both be set.
        /// </summary>
        public string StrTime { get; set; }

        /// <summary>
        /// 订单中心地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 订单中心订单联系人电话
        /// </summary>
        public string ContactNumber { get; set; }

        /// <summary>
        /// 充值时间
        /// </summary>
        public DateTime? PayTime { get; set; }

        /// <summary>
        /// 旧版本多天订单订单提示开始日期
        /// </summary>
        public string OrganizeStarTime { get; set; }

        /// <summary>
        /// 旧版本多天订单订单提示结束日期

        /// </summary>
        public string OrganizeEndTime { get; set; }

        /// <summary>
        /// 订单状态记录表(用于显示订单状态说明)

        /// </summary>
        public EnumDefine.OrderRecordStatu OrderRecordStatus { get; set; }

        /// <summary>
        /// 支付状态
        /// </summary>
        public EnumDefine.OrderPayStatus PayStatus { get; set; }

        /// <summary>
        /// 需求订单是否可以评价

        /// </summary>
        public bool DemandHasRating { get; set; }

    }
}
