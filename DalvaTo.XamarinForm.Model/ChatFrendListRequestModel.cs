namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 聊天列表请求
    /// </summary>
    public class ChatFrendListRequestModel
    {
        /// <summary>
        /// token
        /// </summary>
        public string Token { get; set; }
    }
}
