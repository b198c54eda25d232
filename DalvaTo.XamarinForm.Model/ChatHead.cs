using SQLite;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 保存用户聊天头像的数据
    /// </summary>
    public class ChatHead
    {
        /// <summary>
        /// 主键
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 头像数据
        /// </summary>
        public byte[] HeadPic { get; set; }
        /// <summary>
        /// 用户头像地址
        /// </summary>
        public string HeadPath { get; set; }

        /// <summary>
        /// 需求Id
        /// </summary>
        public int DemandId { get; set; }

        /// <summary>
        /// 用户的Token
        /// </summary>
        public string UserToken { get; set; }
    }
}
