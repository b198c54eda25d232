namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 客户端把ID提交到服务器(跟百度ID上去的类)
    /// </summary>
    public class BaiduPushID
    {
        /// <summary>
        /// 百度服务大用户ID
        /// </summary>
        public string BaiduUserID { get; set; }
        /// <summary>
        /// 百度服务器Channel ID
        /// </summary>
        public string BaiduChannelID { get; set; }
        /// <summary>
        /// 百度服务器ClientType
        /// </summary>
        public int BaiduPushClientType { get; set; }
    }
}
