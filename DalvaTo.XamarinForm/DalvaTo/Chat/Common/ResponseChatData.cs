using System;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 聊天 服务器上行请求
    /// </summary>
    public class ResponseChatData : ResponseData
    {
        /// <summary>
		/// 消息Id
		/// </summary>

		public long MessageId { get; set; }
        /// <summary>
        /// 聊天类型
        /// 1私聊，2群聊
        /// </summary>

        public ChatType ChatType { get; set; }

        /// <summary>
        /// 聊天内容类型
        /// 1图片 2文字
        /// </summary>
        public ChatContentType ChatContentType { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>

        public string MessageContent { get; set; }

        /// <summary>
        /// 音频消息内容
        /// </summary>

        public byte[] AudioContent { get; set; }

        /// <summary>
        /// 服务器收到时间
        /// </summary>

        public DateTime SendTime { get; set; }



        /// <summary>
        /// 目标用户id
        /// </summary>

        public int ReceiveUserId { get; set; }
        /// <summary>
        /// 目标用户Token
        /// </summary>

        public string ReceiveUserToken { get; set; }
        /// <summary>
        /// 发送方Token
        /// </summary>
        public string SendUserToken { get; set; }
        /// <summary>
        /// 发送方nickname
        /// </summary>
        public string SendUserNickName { get; set; }
        /// <summary>
        /// 发送方
        /// </summary>
        public int SendUserId { get; set; }
        /// <summary>
        /// 本次消息Id
        /// </summary>
        public long MessageDataId { get; set; }
        /// <summary>
        /// 音频内容时长
        /// </summary>
        public int AudioDurationTime { get; set; }
        /// <summary>
        /// 需求id
        /// </summary>
        public int DemandId { get; set; }
        /// <summary>
        /// Fixes the response type to chat; carries sender, receiver, content or audio, timing and
        /// demand data for one chat message.
        /// </summary>
        public ResponseChatData()
        {
            _type = ResponseDataType.聊天;
        }

    }
}
