using System.Linq;
using Android.StandIn;
using Com.Baidu.Android.Pushservice;
using DalvaTo.XamarinForm;
using DalvaTo.XamarinForm.Views;
using Xunit;

namespace DalvaTo.Tests
{
    /// <summary>Issue 9: the head's own rules the jobs rest on (the pay result is in OrderTests).</summary>
    [Collection("phone")]
    public class DeviceTests : System.IDisposable
    {
        readonly PhoneFixture app;
        public DeviceTests(PhoneFixture app) { this.app = app; }
        public void Dispose() => Users.LogOut();

        [Fact]
        public void ATappedPushNotificationOpensThePageItNames()
        {
            Users.NewUser();
            var stack = XamarinForm.App.mainPage.Navigation.NavigationStack;
            // No custom content: the receiver's default (a new video) opens nothing.
            Assert.True(PushManager.ClickNotification("约唱吧", "新视频", null));
            app.Screen.Settle();
            Assert.IsType<MainPage>(stack.Last());
            Assert.True(PushManager.ClickNotification("约唱吧", "新消息", "{\"ApiType\":605,\"DataId\":0}"));
            app.Screen.Settle();
            Assert.IsType<ChatFrendList>(stack.Last());
            app.Screen.Do("back");
        }
    }
}
