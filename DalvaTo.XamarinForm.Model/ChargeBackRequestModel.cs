namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商家退单请求Model
    /// </summary>
    public class ChargeBackRequestModel
    {
        /// <summary>
        /// 订单Id
        /// </summary>
        public int OrderId
        {
            // Only the order id is sent; the outcome comes back in ChargeBackResponseModel.
            get;
            set;
        }
    }
}
