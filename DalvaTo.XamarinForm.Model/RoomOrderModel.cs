using System;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// One private room reservation in the order centre. EndTime and PayTime are nullable, while
    /// StartTime and GenerateTime always hold a value.
    /// </summary>
    public class RoomOrderModel
    {
        /// <summary>
        /// 订单类型
        /// </summary>
        public EnumDefine.OrderCenterOrderType OrderType { get; set; }
        /// <summary>
        /// 订单价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 订单包含房间id
        /// </summary>
        public int RoomId { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public EnumDefine.OrderStatus Status { get; set; }
        /// <summary>
        /// 订单支付状态
        /// </summary>
        public EnumDefine.OrderPayStatus PayStatus { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 地址简略
        /// </summary>
        public string AddressView { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactNumber { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        public DateTime? PayTime { get; set; }
        /// <summary>
        /// 生成时间
        /// </summary>
        public DateTime GenerateTime { get; set; }
		/// <summary>
		/// The delete and charge-back buttons share DeleteBtnModel, and each holds its own DemandId
		/// and visibility flag.
		/// </summary>
		public DeleteBtnModel DeleteBtnInfo { get; set; }
        /// <summary>
        /// Separate from IsApplyChargeBack, which records whether a refund was already applied for.
        /// </summary>
        public DeleteBtnModel ChargeBackInfo { get; set; }
        /// <summary>
        /// 包房名称
        /// </summary>
        public string BussnessName { get; set; }
        /// <summary>
        /// 包房房间名称
        /// </summary>
        public string RoomName { get; set; }
        /// <summary>
        /// 用于页面直接显示状态和显示
        /// </summary>
        public string DetailStatu { get; set; }
        /// <summary>
        /// 用于手机端的历史订单判断是否提交退款
        /// </summary>
        public bool IsApplyChargeBack { get; set; }

        /// <summary>
        /// 订单锁定时间
        /// </summary>
        public double RoomOrderLockTime { get; set; }

    }
}
