namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 申请退单Model
    /// </summary>
    public class ChargeBackOrderRequestModel
    {
        /// <summary>
        /// 退单类型
        /// </summary>
        public EnumDefine.ChargeBackType ChargeBackType { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 是否申请退单
        /// </summary>
        public bool IsApply { get; set; }
        /// <summary>
        /// 退单描述
        /// </summary>
        public string Description { get; set; }
    }
}
