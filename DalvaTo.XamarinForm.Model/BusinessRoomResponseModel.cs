using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 包间响应Model
    /// </summary>
    public class BusinessRoomResponseModel
    {

        /// <summary>
        /// 包间ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 名称
        /// </summary>
        public String Name
        {
            get;
            set;
        }

        /// <summary>
        /// 编号
        /// </summary>
        public String No
        {
            get;
            set;
        }

        /// <summary>
        /// 使用状态
        /// </summary>
        public EnumDefine.PrivateRoomUseStatus InUse
        {
            // InUse is the room's use state as an enum, kept separate from the bool Status below;
            // the two are not derived from each other here.
            get;
            set;
        }

        /// <summary>
        /// 状态
        /// </summary>
        public bool Status
        {
            get;
            set;
        }

        /// <summary>
        /// 营业开始时间
        /// </summary>
        public String BussinessStartTime
        {
            // Opening and closing times are plain strings, so nothing in this model checks their
            // format or that start comes before end.
            get;
            set;
        }

        /// <summary>
        /// 营业结束时间
        /// </summary>
        public String BusinessEndTime
        {
            get;
            set;
        }

        /// <summary>
        /// 房间价格计算方式
        /// </summary>
        public EnumDefine.RoomPriceCalculation PriceCalculation
        {
            // Says how the room price is calculated; TotalPrice and Price below are both sent as
            // given, and neither is computed from the other here.
            get;
            set;
        }

        /// <summary>
        /// 包间总价
        /// </summary>
        public decimal TotalPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 预约方式
        /// </summary>
        public EnumDefine.PreOrderType PreOrderType
        {
            get;
            set;
        }

        /// <summary>
        /// 支付比例
        /// </summary>
        public decimal PaymentRatio
        {
            // Payment ratio is a decimal sent as given. This model does not define its range or
            // apply it to TotalPrice or Price.
            get;
            set;
        }

        /// <summary>
        /// 描述
        /// </summary>
        public String DescriPtion
        {
            get;
            set;
        }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            get;
            set;
        }

        /// <summary>
        /// 对于这个房间的图片
        /// </summary>
        public List<String> path
        {
            // The lowercase name is serialized as it stands, so renaming it changes the field name
            // other code reads.
            get;
            set;
        }

        /// <summary>
        /// 列表页展示商家名称
        /// </summary>
        public String BusinessName
        {
            get;
            set;
        }

        /// <summary>
        /// 列表页展示商家地址
        /// </summary>
        public String Address
        {
            get;
            set;
        }
        /// <summary>
        /// 订单信息
        /// </summary>
        public String OrderInfo
        {
            get;
            set;
        }
        /// <summary>
        /// 支付方式
        /// </summary>
        public String PayNo
        {
            get;
            set;
        }

        /// <summary>
        /// 原价是否显示
        /// </summary>
        public OldPriceViewModel OldPriceView
        {
            // May be null when nothing was set; readers should check for null before reading
            // IsVisible or OldPrice.
            get;
            set;
        }




    }

    /// <summary>
    /// 原价显示Model
    /// </summary>
    public class OldPriceViewModel
    {
        /// <summary>
        /// 原价
        /// </summary>
        public decimal? OldPrice { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool IsVisible { get; set; }
    }
}
