using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 钱包-在途金额查询
    /// </summary>
    public class AccountMoneyOnWayResponseModel
    {
        /// <summary>
        /// 约见时间
        /// </summary>
        public DateTime DatingTime { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public String Address { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string PayName { get; set; }//如果没支付 可以为空   已经支付  就有名称
        /// <summary>
        /// 实际到帐时间
        /// </summary>
        public DateTime? GetTime { get; set; }//为空 未支付  不为空已支付
        /// <summary>
        /// 支付价格
        /// </summary>
        public decimal Price { get; set; }
    }
}
