using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商家退单信息返回Model
    /// </summary>
    public class ChargeBackInfoResponseModel
    {
        /// <summary>
        /// 支付状态
        /// </summary>
        public EnumDefine.OrderPayStatus PayStatus { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public EnumDefine.OrderRecordStatu OrderRecordStatus { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 约见时间
        /// </summary>
        public DateTime DatingTime { get; set; }
    }
}
