namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 请求推荐给客户客服的实体
    /// </summary>
   public class RecommendServantRequestModel
    {
       /// <summary>
       /// 约客的需求ID
       /// </summary>
       public int DemandId { get; set; }
       /// <summary>
       /// 分页参数
       /// </summary>
       public PageModel Page { get; set; }
       
    }
   /// <summary>
   /// 返回给客户客服的实体
   /// </summary>
   public class RecommendServantResponseModel
   {
       /// <summary>
       /// 客服的UserId
       /// </summary>
       public int Uid { get; set; }
       /// <summary>
       /// 客服头像
       /// </summary>
       public string HeadPath { get; set; }
       /// <summary>
       /// 客服地址
       /// </summary>
       public string Address { get; set; }
       /// <summary>
       /// 客服昵称
       /// </summary>
       public string NickName { get; set; }
   }
}
