using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 收到推荐请求Model
    /// </summary>
    public class CustomerApplyRecommendedModel
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 推荐价格，0表示未设置
        /// </summary>
        public decimal RecommendPrice { get; set; }
        /// <summary>
        /// 是否收到推荐
        /// </summary>
        public bool IsAccpectRecommend { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime starttime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
