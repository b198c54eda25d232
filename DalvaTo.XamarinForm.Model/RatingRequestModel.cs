namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 返回评价调整页面显示的评价和各种评价的数值
    /// </summary>
   public class RatingRequestModel
    {
       /// <summary>
       /// 用户ID
       /// </summary>
       public int Id { get; set; }
       /// <summary>
       /// 评价的ID数组
       /// </summary>
        public int[] SysRatingId { get; set; }

        /// <summary>
        /// 评价的ID约客的唯一关系的订单ID
        /// </summary>
        public int DatingOrderId { get; set; }

    }
   /// <summary>
   /// weixinNet发过去的得到系统评价的实体
   /// </summary>
    public class RatingResponseModel
    {
        /// <summary>
        /// ID数据库唯一标识
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 参数对应的数值
        /// </summary>
        public string ParaValue { get; set; }
        /// <summary>
        /// 参数的类型
        /// </summary>
        public EnumDefine.SysRatingParaType ParaType { get; set; }
        /// <summary>
        /// 参数说明
        /// </summary>
        public string Remark { get; set; }

    }
    /// <summary>
    /// weixinnet发过去评价用户信息
    /// </summary>
    public class RatingRequestUserInfoModel
    {
        /// <summary>
        /// weixin转过来的订单id
        /// </summary>
        public int OrderId { get; set; }
    }
    /// <summary>
    /// The rated user's details for the rating page, fetched with the order ID from
    /// RatingRequestUserInfoModel. ID here is the user, not the order. Sex uses the same enum as
    /// the order models, and HeadImgPath is a path string that may be null.
    /// </summary>
    public class RatingResponseUserInfoModel 
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 头像路径
        /// </summary>
        public string HeadImgPath { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
    public string RatingUserNickName { get; set; }

    /// <summary>
    /// 用户性别
    /// </summary>
    public EnumDefine.Sex Sex { get; set; }
    }
}
