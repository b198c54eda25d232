namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 查看支付宝是否支付实体
    /// </summary>
    public class OrderPayNoModel
    {
        /// <summary>
        /// 约客编号
        /// </summary>
        public int DemandID { get; set; }
        /// <summary>
        /// 响应编号
        /// </summary>
        public int ResponseID { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNo { get; set; }
        /// <summary>
        /// 财务记录订单类型
        /// </summary>
        public EnumDefine.FinancialRecordSourceType OrderType { get; set; }
    }
    /// <summary>
    /// Reply to the payment check made with OrderPayNoModel, holding a single flag.
    /// </summary>
    public class OrderPayIsPayType{

        public bool OrderPay { get; set; }
    }
}
