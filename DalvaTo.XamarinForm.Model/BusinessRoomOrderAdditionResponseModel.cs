using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 加时订单响应Model
    /// </summary>
    public class BusinessRoomOrderAdditionResponseModel
    {


        /// <summary>
        /// 加钟ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 房间名称
        /// </summary>
        public String Name
        {
            get;
            set;
        }

        /// <summary>
        /// 房间编号
        /// </summary>
        public String No
        {
            get;
            set;
        }
        /// <summary>
        /// 加时金额
        /// </summary>
        public decimal Price
        {
            // Amount for this added time only, as a decimal so money values are not rounded like
            // floating point.
            get;
            set;
        }

        /// <summary>
        /// 加时图片
        /// </summary>
        public List<String> path
        {
            // The lowercase name is serialized as it stands; the list may be null or empty.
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
        /// 地址
        /// </summary>
        public String Address
        {
            get;
            set;
        }
        /// <summary>
        /// 支付信息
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
        /// 加时订单备注
        /// </summary>
        public String AdditionRemark
        {
            get;
            set;
        }
        /// <summary>
        /// 创建加时订单时间
        /// </summary>
        public DateTime AdditionTime
        {
            // Not nullable, so if it is never set it reads as DateTime.MinValue rather than as
            // missing.
            get;
            set;
        }
        /// <summary>
        /// 订单支付状态
        /// </summary>
        public EnumDefine.OrderPayStatus PayStatus
        {
            // Payment state of this added-time order, tracked apart from the parent order's own
            // pay status.
            get;
            set;
        }

        /// <summary>
        /// 下单用户
        /// </summary>
        public int UserID
        {
            // Id of the user who placed the added-time order.
            get;
            set;
        }
    }
}
