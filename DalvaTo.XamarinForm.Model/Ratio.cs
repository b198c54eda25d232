namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// The completion rate is an int, so it holds a whole number rather than a fraction.
    /// </summary>
    public class OrderBackInfo
    {
        /// <summary>
        /// 订单取消次数
        /// </summary>
        public int OrderBackNumber { get; set; }
        /// <summary>
        /// 订单完成次数
        /// </summary>
        public int OrderCompleteNumber { get; set; }
        /// <summary>
        /// 订单率
        /// </summary>
        public int OrderCompleteProbability { get; set; }
    }
    /// <summary>
    /// The decimal share the platform keeps.
    /// </summary>
    public class RatioModel
    {
        /// <summary>
        /// 平台抽成比例
        /// </summary>
        public decimal Ratio { get; set; }
    }
}
