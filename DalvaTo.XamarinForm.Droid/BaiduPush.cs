/*
 * Receives Baidu push service broadcasts and passes them to the shared App.BaiduPushServer. Bind
 * results are forwarded as a BaiduPushBindInfo marked as the Android client type. Message,
 * notification-arrived and notification-clicked callbacks all turn their custom content string
 * into an ApiTypeDataModel before forwarding it. When that string is blank, a NewVedioPush model
 * with DataId 1 is used instead. The unbind and tag callbacks do nothing.
 */
using Android.App;
using Android.Content;
using System.Collections.Generic;
using DalvaTo.Api.Common;
using DalvaTo.XamarinForm.Model;
using Newtonsoft.Json;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.Droid
{
    [Activity(Label = "约唱吧", Icon = "@drawable/logo", Theme = "@style/MainTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, Name = "dalvato.xamarinform.droid.BaiduPush")]
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] { "com.baidu.android.pushservice.action.MESSAGE", "com.baidu.android.pushservice.action.RECEIVE", "com.baidu.android.pushservice.action.notification.CLICK" })]
    public class BaiduPush : Com.Baidu.Android.Pushservice.PushMessageReceiver
    {
        // A single serializer instance per receiver, used both to serialize the fallback model and
        // to parse every incoming custom content string.
        JsonSerizlize jsonserver = new JsonSerizlize();
        public override void OnBind(Context context, int errorCode, string appid, string userId, string channelId, string requestId)
        {
            // The bind info is forwarded whatever errorCode holds, and the context argument is not
            // used.
            App.BaiduPushServer.Bind(new DalvaTo.XamarinForm.Services.BaiduPushBindInfo() { ClientType = DalvaTo.XamarinForm.Services.BaiduPushClientType.Android, AppId = appid, UserId = userId, ChannelId = channelId, RequestId = requestId });
        }

        // The unbind and tag callbacks below are empty, so those results are dropped.
        public override void OnUnbind(Context context, int errorCode, string requestId)
        {

        }

        public override void OnSetTags(Context context, int errorCode, IList<string> sucessTags, IList<string> failTags, string requestId)
        {

        }

        public override void OnDelTags(Context context, int errorCode, IList<string> sucessTags, IList<string> failTags, string requestId)
        {

        }

        public override void OnListTags(Context context, int errorCode, IList<string> tags, string requestId)
        {

        }

        public override void OnMessage(Context context, string message, string customContentString)
        {
            //如果推送消息没有包含自定义消息 则设置为有新的视频
            if (string.IsNullOrWhiteSpace(customContentString))
            {
                // This fallback model stands in for blank custom content so that every forwarded
                // message carries an ApiTypeDataModel.
                var apitype = new ApiTypeDataModel()
                {
                    ApiType = ApiFunctionType.NewVedioPush,
                    DataId = 1
                };
                // The fallback is serialized to JSON and then parsed back below, so blank and
                // supplied content go through the same JsonToT path.
                customContentString = jsonserver.ReturnData(apitype);
            }
            // Plain messages carry no title, so Title is set to an empty string.
            App.BaiduPushServer.ReceiveMessage(new DalvaTo.XamarinForm.Services.BaiduPushMessage() { Title = string.Empty, Content = message, CustomContentString = jsonserver.JsonToT<ApiTypeDataModel>(customContentString) });
        }

        public override void OnNotificationClicked(Context context, string title, string description, string customContentString)
        {
            if (string.IsNullOrWhiteSpace(customContentString))
            {
                var apitype = new ApiTypeDataModel()
                {
                    ApiType = ApiFunctionType.NewVedioPush,
                    DataId = 1
                };
                customContentString = jsonserver.ReturnData(apitype);
            }
            // Clicks are routed to NotificationClicked, while messages and arrivals go through
            // ReceiveMessage.
            App.BaiduPushServer.NotificationClicked(new DalvaTo.XamarinForm.Services.BaiduPushMessage() { Title = title, Content = description, CustomContentString = jsonserver.JsonToT<ApiTypeDataModel>(customContentString) });
        }

        public override void OnNotificationArrived(Context context, string title, string description, string customContentString)
        {
            if (string.IsNullOrWhiteSpace(customContentString))
            {
                var apitype = new ApiTypeDataModel()
                {
                    ApiType = ApiFunctionType.NewVedioPush,
                    DataId = 1
                };
                customContentString = jsonserver.ReturnData(apitype);
            }
            // Arrived notifications reuse ReceiveMessage, the same path as OnMessage, but they
            // keep the notification title and use the description as Content.
            App.BaiduPushServer.ReceiveMessage(new DalvaTo.XamarinForm.Services.BaiduPushMessage() { Title = title, Content = description, CustomContentString = jsonserver.JsonToT<ApiTypeDataModel>(customContentString) });
        }
    }
}
