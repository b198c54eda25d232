namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Embedded in the order centre, recommendation and response choice requests for paging.
    /// </summary>
    public class PageModel
    {
        /// <summary>
        /// 分页记录数
        /// </summary>
        public int PageNum { get; set; }

        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageSize { get; set; }
    }
}
