using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 推送 服务器上行请求
    /// </summary>
    public class ResponseClientData : ResponseData
    {
        /// <summary>
        /// 消息Id
        /// </summary>
        public long MessageId { get; set; }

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
        /// 接收方名称
        /// </summary>
        public string ReceiveName { get; set; }


        /// <summary>
        /// 发送方名称
        /// </summary>
        public string SendName { get; set; }
        /// <summary>
        /// Fixes the response type to prompt; mirrors RequestClientData and adds sender and
        /// receiver names.
        /// </summary>
        public ResponseClientData()
        {
            _type = ResponseDataType.提示;
        }

    }
}
