namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 背景图片服务器返回model
    /// </summary>
    public class BgResponseModel
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        public string Image { get; set; }
        /// <summary>
        /// 颜色值
        /// </summary>
        public string BgColor { get; set; }
  
    }
}
