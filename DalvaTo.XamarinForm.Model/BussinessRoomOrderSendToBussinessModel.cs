using System;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 通知商家包间订单短信Model
    /// </summary>
    public class BussinessRoomOrderSendToBussinessModel
    {
        /// <summary>
        /// 商户的联系电话
        /// </summary>
        public string SendPhone
        {
            // The business's contact number, which is the number this notice goes to.
            get;
            set;
        }
        /// <summary>
        /// 昵称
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
            // DateTime with no time zone stated here; the text shows whatever value the caller
            // sets.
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
        /// 用户联系方式
        /// </summary>

        public string UserPhone
        {
            // The booking user's contact number, so the business can reach them.
            get;
            set;
        }
        /// <summary>
        /// 商户订单编号
        /// </summary>
        public string OrderNo
        {
            get;
            set;
        }
    }
}
