namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 背景图片请求model
    /// </summary>
    public class BgRequestModel
    {
        /// <summary>
        /// 不在这个队列里显示图片
        /// </summary>
        public string MyBg { get; set; }
    }
}
