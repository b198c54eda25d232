using System;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// Age is nullable for users without one. Property names are lower camel case, unlike most
    /// models here.
    /// </summary>
    public class PlatformRecommendModel
    {
        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex sex { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public Nullable<int> age { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
       public string nickName { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
       public int userID { get; set; }
        /// <summary>
        /// 用户头像
        /// </summary>
       public string headPath { get; set; }
    }
}
