using System.Linq;
using Android.StandIn;
using DalvaTo.XamarinForm;
using DalvaTo.XamarinForm.Views;
using Xunit;

namespace DalvaTo.Tests
{
    /// <summary>The head's own rules the jobs rest on (the pay result is in OrderTests).</summary>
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
            app.Do("push {\"title\":\"约唱吧\",\"description\":\"新视频\"}");
            app.Do("notification 新视频");
            Assert.IsType<MainPage>(stack.Last());
            app.Do("push {\"title\":\"约唱吧\",\"description\":\"新消息\",\"custom_content\":{\"ApiType\":605,\"DataId\":0}}");
            app.Do("notification 约唱吧 新消息");
            Assert.IsType<ChatFrendList>(stack.Last());
            app.Screen.Do("back");
        }
    }
}
