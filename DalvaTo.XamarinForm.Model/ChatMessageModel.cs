using System;
using SQLite;
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 聊天信息Model
    /// </summary>
    public class ChatMessageModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int Id { get; set; }

        /// <summary>
        /// 聊天类型
        /// </summary>
        public EnumDefine.ChatContentType ChatContentType { get; set; }

        /// <summary>
        /// 发信人的昵称
        /// </summary>
        public string SendUserNickName { get; set; }
        /// <summary>
        /// 文字内容
        /// </summary>
        public string MessageContent { get; set; }
        /// <summary>
        /// 语音的字节流
        /// </summary>
        public byte[] AudioContent { get; set; }
        /// <summary>
        /// 实际发送时间
        /// </summary>
        public DateTime SendTime { get; set; }

        /// <summary>
        /// 收信人的id
        /// </summary>
        public int ReciveUserId { get; set; }
        /// <summary>
        /// 收信人的Token
        /// </summary>
        public string ReciveUserToken { get; set; }
        /// <summary>
        /// 发信人Token
        /// </summary>
        public string SendUserToken { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public EnumDefine.ChatType ChatType { get; set; }
        /// <summary>
        /// 已读  未读
        /// </summary>
        public bool HasRead { get; set; }
        /// <summary>
        /// 发送用户头像
        /// </summary>
        public String SendUserHeadPath { get; set; }
        /// <summary>
        /// 接受用户头像
        /// </summary>
        public String ReciveUserHeadPath { get; set; }

        /// <summary>
        /// 需求Id
        /// </summary>
        public int DemandId { get; set; }

        /// <summary>
        /// 数据库用
        /// </summary>
        public int SendUserId { get; set; }

        /// <summary>
        /// 关联数据主键
        /// </summary>
        public long MessageDataId { get; set; }
        /// <summary>
        /// 语音赋值有这一项
        /// </summary>
        public int AudioDurationTime { get; set; }
        /// <summary>
        /// 用户token
        /// </summary>
        public string Token { get; set; }
    }
}
