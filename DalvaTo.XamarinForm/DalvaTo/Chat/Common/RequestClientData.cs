using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 客户端 推送消息 请求
    /// </summary>
    public class RequestClientData : RequestData
    {
        /// <summary>
        /// 消息Id
        /// </summary>
        public long MsgId { get; set; }

        /// <summary>
        /// 消息发送者ID UserToken
        /// </summary>
        public string SendID { get; set; }

        /// <summary>
        /// 消息接收者ID  UserToken
        /// </summary>
        public string ReceiveID { get; set; }

        /// <summary>
        /// 消息类别
        /// </summary>
        public ClientMessageType ClientType { get; set; }

        /// <summary>
        /// 消息ID
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 需求Id 
        /// </summary>
        public int DemandID { get; set; }

        /// <summary>
        /// 响应Id 
        /// </summary>
        public int ResponseID { get; set; }

        /// <summary>
        /// 订单Id 
        /// </summary>
        public int OrderID { get; set; }

        /// <summary>
        /// Fixes the request type to the prompt kind; the fields carry the message, demand,
        /// response and order ids it refers to.
        /// </summary>
        public RequestClientData()
        {
            _type = RequestDataType.提示;
        }

    }
}
