namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// IsRating picks between the rating detail page and the rating form.
    /// </summary>
    public class IsRatingModel
    {
       /// <summary>
       /// 用于判断是否已经评价调到评价详情页，否则调到评价页面
       /// </summary>
        public bool IsRating { get; set; }
        /// <summary>
        /// 评价详情需要的OrderId
        /// </summary>
        public int OrderId { get; set; }
    }
}
