// Stand-in for the Baidu push SDK. StartWork binds this device: it makes the app id (from the API
// key), a user id, a channel id and a request id, and tells the app's receiver through OnBind. The
// receiver is the app's PushMessageReceiver marked [BroadcastReceiver], as the manifest declares
// it. Messages from the push server reach the receiver through Deliver* (the screen's "push"); the
// notifications shown stay in the status bar until the user taps one (the screen's "notification").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.StandIn;

namespace Com.Baidu.Android.Pushservice
{
    public static class PushConstants
    {
        public const int LoginTypeApiKey = 0;
    }

    public abstract class PushMessageReceiver : BroadcastReceiver
    {
        public abstract void OnBind(Context context, int errorCode, string appid, string userId, string channelId, string requestId);
        public abstract void OnUnbind(Context context, int errorCode, string requestId);
        public abstract void OnSetTags(Context context, int errorCode, IList<string> successTags, IList<string> failTags, string requestId);
        public abstract void OnDelTags(Context context, int errorCode, IList<string> successTags, IList<string> failTags, string requestId);
        public abstract void OnListTags(Context context, int errorCode, IList<string> tags, string requestId);
        public abstract void OnMessage(Context context, string message, string customContentString);
        public abstract void OnNotificationClicked(Context context, string title, string description, string customContentString);
        public abstract void OnNotificationArrived(Context context, string title, string description, string customContentString);
    }

    public static class PushManager
    {
        static Context appContext;
        static Type receiver;
        static readonly List<string[]> notifications = new List<string[]>();

        public static string AppId { get; private set; }
        public static string UserId { get; private set; }
        public static string ChannelId { get; private set; }
        public static bool Bound => receiver != null;

        public static void StartWork(Context context, int loginType, string apiKey)
        {
            appContext = context;
            receiver = AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types)
                .FirstOrDefault(t => !t.IsAbstract && typeof(PushMessageReceiver).IsAssignableFrom(t) && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null);
            if (receiver == null) return;
            AppId = BitConverter.ToUInt32(SHA256.HashData(Encoding.UTF8.GetBytes(apiKey ?? "")), 0).ToString();
            UserId = UserId ?? RandomDigits(18);
            ChannelId = ChannelId ?? RandomDigits(19);
            var requestId = RandomDigits(10);
            DeviceScreen.Add("push: bound, channel " + ChannelId);
            Receive(r => r.OnBind(appContext, 0, AppId, UserId, ChannelId, requestId));
        }

        /// <summary>A pass-through message arrives; false when the push service was not started.</summary>
        public static bool DeliverMessage(string message, string customContentString)
            => Receive(r => r.OnMessage(appContext, message, customContentString));

        /// <summary>A notification arrives in the status bar.</summary>
        public static bool DeliverNotification(string title, string description, string customContentString)
        {
            DeviceScreen.Add("notification: " + title + " " + description);
            lock (notifications) notifications.Add(new[] { title, description, customContentString });
            return Receive(r => r.OnNotificationArrived(appContext, title, description, customContentString));
        }

        /// <summary>The user taps the newest notification shown with this title, text or both; it leaves the status bar. False when none is shown.</summary>
        public static bool ClickNotification(string text)
        {
            string[] shown;
            lock (notifications)
            {
                shown = notifications.LastOrDefault(n => n[0] == text || n[1] == text || n[0] + " " + n[1] == text);
                if (shown == null) return false;
                notifications.Remove(shown);
            }
            return Receive(r => r.OnNotificationClicked(appContext, shown[0], shown[1], shown[2]));
        }

        /// <summary>Each broadcast gets a new receiver, run on the main thread, as Android does.</summary>
        static bool Receive(Action<PushMessageReceiver> call)
        {
            var type = receiver;
            if (type == null) return false;
            MainThread.Post(() => call((PushMessageReceiver)Activator.CreateInstance(type)));
            return true;
        }

        static IEnumerable<Type> Types(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null); }
        }

        static string RandomDigits(int count)
        {
            var text = new StringBuilder();
            text.Append(RandomNumberGenerator.GetInt32(1, 10));
            while (text.Length < count) text.Append(RandomNumberGenerator.GetInt32(0, 10));
            return text.ToString();
        }
    }
}

namespace Com.Baidu.Android.Pushservice.Config
{
    public class BaseConfig : Java.Lang.Object
    {
        protected BaseConfig(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
