using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 通知用户已经成功预定短信Model
    /// </summary>
    public class BussinessRoomOrderSendToUserModel
    {
        /// <summary>
        /// 发信人
        /// </summary>
        public string SendPhone
        {
            // Sending number for the confirmation text.
            get;
            set;
        }
        /// <summary>
        /// 约见姐姐昵称
        /// </summary>
        public string NikeName
        {
            get;
            set;
        }
        /// <summary>
        /// 约见时间
        /// </summary>
        public DateTime Time
        {
            get;
            set;
        }
        /// <summary>
        /// 房间名称
        /// </summary>
        public string RoomName
        {
            // The room name and room number are both sent, so the user gets both in the message.
            get;
            set;
        }
        /// <summary>
        /// 房间号
        /// </summary>
        public string RoomNo
        {
            get;
            set;
        }
        /// <summary>
        /// 房间联系方式
        /// </summary>
        public string RoomPhone
        {
            // Contact number for the room's venue, shown to the user.
            get;
            set;
        }
    }
}
