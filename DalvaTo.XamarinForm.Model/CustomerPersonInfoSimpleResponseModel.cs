namespace DalvaTo.XamarinForm.Model
{
	/// <summary>
	/// 个人简单资料返回
	/// </summary>
   public class CustomerPersonInfoSimpleResponseModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int ID{ get; set; }
        /// <summary>
        /// 头像路径，大图
        /// </summary>
        public string HeadPath { get; set; }
        /// <summary>
        /// 头部缩略图
        /// </summary>
        public string ThumbnailPath { get; set; }

    }
}
