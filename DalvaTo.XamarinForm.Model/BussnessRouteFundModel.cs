using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商家消息列表查询
    /// </summary>
    public class BussnessRouteFundModel
    {
        /// <summary>
        /// 到帐金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public String PayName { get; set; }
        /// <summary>
        /// 查询结算时间
        /// </summary>
        public DateTime GetTime { get; set; }

        /// <summary>
        /// 包间号
        /// </summary>
        public String RoomNo { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID { get; set; }
        
    }
}
