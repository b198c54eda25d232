namespace DalvaTo.Chat.Common
{
    /// <summary>
    /// 客户端订单发起 结束需求 请求
    /// </summary>
    public class RequestEndDemandData : RequestData
    {
        /// <summary>
        /// 来自发起方聊天产生的消息Id
        /// </summary>
        public long MsgId { get; set; }
        /// <summary>
        /// 客户端发起方Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 需求Id 
        /// </summary>
        public int DemandID { get; set; }
        /// <summary>
        /// Fixes the request type so the receiver treats this as an end-of-demand request.
        /// </summary>
        public RequestEndDemandData()
        {
            _type = RequestDataType.结束需求;
        }
    }
}
