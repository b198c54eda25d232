namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 收大推荐状态
    /// </summary>
    public class CustomerApplyRecommendedStatusModel
    {
        /// <summary>
        /// 推荐状态
        /// </summary>
        public EnumDefine.CustomerRecommendStatus RecommendStatus { get; set; }
        /// <summary>
        /// 是否收到推荐
        /// </summary>
        public bool IsAccpectRecommend { get; set; }
        /// <summary>
        /// 按钮提示信息
        /// </summary>
        public string ButtonMessage { get; set; }

        // 我的价格 开始没价格
        /// <summary>
        /// 选中状态
        /// </summary>
        public bool switchStatus { get; set; }

        /// <summary>
        ///  数值
        /// </summary>
        public decimal menoy { get; set; }

        /// <summary>
        /// 显示数值
        /// </summary>
        public string meonystring { get; set; }
    }

}
