namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 商家详情测试model
    /// </summary>
    public class BusinessDetailsModel
    {
        /// <summary>
        ///商家ID  
        /// </summary>
        public int businessID { get; set; }
    }
}
