/*
 * Push contract. Each of the three methods takes the same payload type as one of the three events:
 * bind info, or a push message.
 */
using System;

namespace DalvaTo.XamarinForm.Services
{
    public interface IBaiduPushServer
    {
        void Bind(BaiduPushBindInfo info);

        void ReceiveMessage(BaiduPushMessage message);

        void NotificationClicked(BaiduPushMessage message);

        event EventHandler<BaiduPushBindInfo> OnBind;

        event EventHandler<BaiduPushMessage> OnMessageReceived;

        event EventHandler<BaiduPushMessage> OnNotificationClicked;
    }
}
