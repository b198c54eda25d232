namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 客户端推送请求参数返回Model
    /// </summary>
    public class BaiduPushResponseModel
    {
        /// <summary>
        /// response
        /// </summary>
        public string response { get; set; }

    }
}
