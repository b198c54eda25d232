/*
 * Relays push-service callbacks to subscribers. Platform code calls Bind, ReceiveMessage or
 * NotificationClicked, and each raises its matching event with this instance as sender. With no
 * subscribers, the null-conditional invoke makes the call do nothing.
 */
using DalvaTo.XamarinForm.Services;
using System;

namespace DalvaTo.XamarinForm.Droid.Services
{
    public class BaiduPushServer : IBaiduPushServer
    {
        public event EventHandler<BaiduPushBindInfo> OnBind;
        public event EventHandler<BaiduPushMessage> OnMessageReceived;
        public event EventHandler<BaiduPushMessage> OnNotificationClicked;

        public void Bind(BaiduPushBindInfo info)
        {
            OnBind?.Invoke(this, info);
        }

        public void NotificationClicked(BaiduPushMessage message)
        {
            OnNotificationClicked?.Invoke(this, message);
        }

        public void ReceiveMessage(BaiduPushMessage message)
        {
            OnMessageReceived?.Invoke(this, message);
        }
    }
}
