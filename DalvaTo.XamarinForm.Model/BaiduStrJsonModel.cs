namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 客户端推送请求参数请求相关类型
    /// </summary>
    public class BaiduStrJsonModel
    {
        /// <summary>
        /// 消息推送标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 给客户端更详细的描述
        /// </summary>
        public string des { get; set; }
        /// <summary>
        /// 设备类型
        /// 3	access_token对一个应用推送消息（不区分IOS设备和安卓设备）
        /// </summary>
        public int deviceType { get; set; }
        /// <summary>
        /// 推送类型默认推 3 单播
        /// </summary>
        public int pushType { get; set; }
        /// <summary>
        /// 标签 统一推 设备 安卓还是知乎 默认不填
        /// </summary>
        public string tag { get; set; }
        /// <summary>
        /// userId设备绑定ID
        /// </summary>
        public string userID { get; set; }
        /// <summary>
        /// 设备channelId
        ///绑定ID
        /// </summary>
        public string channelID { get; set; }
        /// <summary>
        /// 消息类型默认0 消息
        /// </summary>
        public int msgType { get; set; }
        /// <summary>
        /// 类型  以及 数据ID
        /// </summary>
        public ApiTypeDataModel ApiType { get; set; }
        /// <summary>
        /// Every string starts as "" rather than null, so the payload never has null text fields.
        /// </summary>
        public BaiduStrJsonModel()
        {
            title = "";
            des = "";
            // Device type 3 is the default, as the comment on deviceType describes.
            deviceType = 3;
            // Push type defaults to 3, which the pushType comment gives as unicast.
            pushType = 3;
            tag = "";
            userID = "";
            channelID = "";
            msgType = 0;

            // ApiType is created up front so callers can set its type and DataId without a null
            // check; its DataId therefore starts at 1.
            ApiType = new ApiTypeDataModel();
        }
    }
}
