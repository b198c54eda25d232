namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 前端聊天请求列表返回Model
    /// </summary>
    public class ChatFrendListResponsetModel
    {
        /// <summary>
        /// 好友UserID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 用户的Token
        /// </summary>
        public string UserToken { get; set; }
        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName { get; set; }



        /// <summary>
        /// 好友头像地址
        /// </summary>
        public string HeadPath { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex Sex { get; set; }

        /// <summary>
        /// 如果是感兴趣列表需要包含需求ID
        /// </summary>
        public int DemandId { get; set; }

    }
}
