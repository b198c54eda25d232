namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 提现使用的Model
    /// </summary>
    public class AddPlantFormCashAppRecordModel
    {
        /// <summary>
        /// 平台方提现账号
        /// </summary>
        public int PlantFomUserID { get; set; }
        /// <summary>
        /// 处理状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 提现金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerUserID { get; set; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerUserName { get; set; }
    }
}
