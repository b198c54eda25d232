namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 资金记录使用的Model
    /// 服务端使用
    /// </summary>
    public class AddFinanicalModel
    {
        /// <summary>
        /// 付款方
        /// </summary>
        public int PaymentAccountID { get; set; }
        /// <summary>
        /// 收款方
        /// </summary>
        public int CollectionAccountID { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 来源类型
        /// </summary>
        public EnumDefine.FinancialRecordSourceType SourceType { get; set; }
        /// <summary>
        /// 来源数据ID
        /// </summary>
        public int SourceDataID { get; set; }
        /// <summary>
        /// 订单的编号
        /// </summary>
        public string OrderID { get; set; }

        /// <summary>
        /// 处理状态
        /// </summary>
        public int DisposeStatus { get; set; }
    }
}
