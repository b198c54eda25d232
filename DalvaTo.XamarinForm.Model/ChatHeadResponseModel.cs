namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 两个人聊天的头像Model
    /// </summary>
    public class ChatHeadResponseModel
    {
        /// <summary>
        /// 我的头像
        /// </summary>
        public string MyHead { get; set; }
        /// <summary>
        /// 需要聊天人的头像地址
        /// </summary>
        public string ChaterHead { get; set; }
    }
}
