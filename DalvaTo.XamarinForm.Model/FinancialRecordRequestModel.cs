using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 消费记录请求Model
    /// </summary>
   public class FinancialRecordRequestModel
    {
        /// <summary>
        /// 查询月份
        /// </summary>
        public int Month { get; set; }
        /// <summary>
        /// 查询年份
        /// </summary>
        public int Year { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        public PageModel Page { get; set; }
    }


    /// <summary>
    /// 消费记录返回model
    /// </summary>
    public class FinancialRecordModel
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 星期
        /// </summary>
        public string Week { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string Time { get; set; }
        /// <summary>
        /// 收入还是支出
        /// </summary>
        public AmountInOrOut InOrOut { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        ///金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        ///来源分类
        /// </summary>
        public FinancialRecordSourceType SourceType { get; set; }

        /// <summary>
        /// Paging echoed back with each row.
        /// </summary>
        public PageModel Page { get; set; }
        /// <summary>
        /// 收支图片的地址地址
        /// </summary>
        public string InOrOutImg { get; set; }
        /// <summary>
        /// 收支的符号
        /// </summary>
        public string InOrOutSymbol { get; set; }
    }

    /// <summary>
    /// 日期显示
    /// </summary>
    public class DateView
    {
        /// <summary>
        /// 日期字符串
        /// </summary>
        public string DateString { get; set; }
    }
}
