namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 获取商家退单的基础信息请求Model
    /// </summary>
    public class ChargeBackInfoRequestModel
    {
        /// <summary>
        /// 订单Id
        /// </summary>
        public int OrderId { get; set; }
    }
}
