namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 支付宝支付字符串
    /// </summary>
    public class GetPayTreasureStringModel
    {
        /// <summary>
        /// 支付字符串
        /// </summary>
        public string Paystring { get; set; }
    }
}
