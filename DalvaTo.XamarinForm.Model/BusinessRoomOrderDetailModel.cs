using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 订单详情Model
    /// </summary>
    public class BusinessRoomOrderDetailModel
    {

        /// <summary>
        /// 订单ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 订单编号
        /// </summary>
        public String OrderID
        {
            get;
            set;
        }

        /// <summary>
        /// 商家名称
        /// </summary>
        public String BusinessName
        {
            get;
            set;
        }
        /// <summary>
        /// 商家地址
        /// </summary>
        public String Address
        {
            get;
            set;
        }
        /// <summary>
        /// 房间名称
        /// </summary>
        public String RoomName
        {
            get;
            set;
        }

        /// <summary>
        /// 房间编号
        /// </summary>
        public String RoomNo
        {
            get;
            set;
        }

        /// <summary>
        /// 房间描述
        /// </summary>
        public String DescriPtion
        {
            get;
            set;
        }
        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime PreOrderTime
        {
            get;
            set;
        }

        /// <summary>
        /// 订单状态
        /// </summary>
        public EnumDefine.OrderStatus Status
        {
            get;
            set;
        }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal TotalAmount
        {
            // TotalAmount and OrderAmount are both sent as given; this model does not compute one
            // from the other or from the additions.
            get;
            set;
        }
        /// <summary>
        /// 订单金额
        /// </summary>
        public decimal OrderAmount
        {
            get;
            set;
        }

        /// <summary>
        /// 支付状态
        /// </summary>
        public EnumDefine.OrderPayStatus PayStatus
        {
            // Pay state is an enum separate from Status above, so an order can change one without
            // the other.
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get;
            set;
        }
        /// <summary>
        /// 支付时间
        /// </summary>
        public DateTime? PayTime
        {
            // Nullable, so an order with no recorded payment time carries null here instead of a
            // default date.
            get;
            set;
        }

        /// <summary>
        /// 订单加时
        /// </summary>
        public List<BusinessRoomOrderAdditionResponseModel> BusinessRoomOrderAddition
        {
            // Added-time orders for this order; may be null or empty when none exist.
            get;
            set;
        }


    }
}
