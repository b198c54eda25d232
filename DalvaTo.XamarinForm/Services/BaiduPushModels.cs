using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// A push message; CustomContentString is its custom content, already read as JSON.
    /// </summary>
    public class BaiduPushMessage
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public ApiTypeDataModel CustomContentString { get; set; }
    }

    /// <summary>
    /// What the push service answers on binding this device.
    /// </summary>
    public class BaiduPushBindInfo
    {
        public BaiduPushClientType ClientType { get; set; }
        public string AppId { get; set; }
        public string UserId { get; set; }
        public string ChannelId { get; set; }
        public string RequestId { get; set; }
    }
}
