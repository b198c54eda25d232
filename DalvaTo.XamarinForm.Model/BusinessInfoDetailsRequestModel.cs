namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商户详情页请求Model
    /// </summary>
    public class BusinessInfoDetailsRequestModel
    {
        /// <summary>
        /// 商户ID
        /// </summary>
        public int Id
        {
            // This id is the only input; the response carries the details, images and rooms for
            // that business.
            get;
            set;
        }
    }
}
