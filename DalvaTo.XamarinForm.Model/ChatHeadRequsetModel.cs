namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 获取聊天头衔请求Models
    /// </summary>
    public class ChatHeadRequsetModel
    {
        /// <summary>
        /// 响应Id
        /// </summary>
        public int ResponseId { get; set; }
    }
}
