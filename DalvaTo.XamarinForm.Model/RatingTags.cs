namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 评价标签
    /// </summary>
    public  class RatingTags
    {
        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public string Tag { get; set; }
    }
}
