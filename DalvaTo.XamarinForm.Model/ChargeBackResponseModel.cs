namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商户退单返回Model
    /// </summary>
   public class ChargeBackResponseModel
    {
        /// <summary>
        /// 是否可以申请退单
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// 不能申请退单的原因
        /// </summary>
        public string Msg { get; set; }
    }
}
