using System;
using System.Linq;
using System.Threading;
using DalvaTo.XamarinForm;
using DalvaTo.XamarinForm.Chat;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Microsoft.AspNet.SignalR.Client;
using Xamarin.Forms;
using Xunit;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Tests
{
    /// <summary>Issue 7: accounts and chat, through the app's own services against the server stand-in.</summary>
    [Collection("phone")]
    public class AccountTests : System.IDisposable
    {
        readonly PhoneFixture app;
        public AccountTests(PhoneFixture app) { this.app = app; }
        public void Dispose() => Users.LogOut();
        DalvaTo.Server.Store Store => (DalvaTo.Server.Store)app.Server.Services.GetService(typeof(DalvaTo.Server.Store));

        [Fact]
        public void RegisterThenLogInKeepsTheTokenInTheLocalStore()
        {
            var users = DependencyService.Get<IUserInfoService>();
            var phone = Users.NewPhone();
            Assert.True(users.UserRegister(new ClientUserInfo { Phone = phone, Pwd = "pw123456" }));
            var login = users.UserLogin(new ClientUserInfo { Phone = phone, Pwd = "pw123456" });
            Assert.True(login.Status, login.Message);
            Assert.Equal(login.Token, DependencyService.Get<IlocalService>().GetLocalUser().Token);
            Assert.Equal(phone, Store.UserByToken(login.Token).Phone);
        }

        [Fact]
        public void AWrongPasswordShowsItsMessageOnTheLoginPage()
        {
            var phone = Users.NewPhone();
            Users.NewUser(phone);
            Android.StandIn.MainThread.Send(() => XamarinForm.App.mainPage.Navigation.PushAsync(new DalvaTo.XamarinForm.Views.Login()));
            app.Screen.Do("type phone " + phone);
            app.Screen.Do("type password wrong-password");
            Assert.Contains("密码错误", app.Screen.Do("tap loginbtn"));
            app.Screen.Do("answer 确定");
            app.Screen.Do("back");
        }

        [Fact]
        public void AnUnknownTokenClearsTheStoredUser()
        {
            Users.NewUser();
            Assert.NotNull(DependencyService.Get<IlocalService>().GetLocalUser());
            Users.As("not-a-token");
            Assert.Null(DependencyService.Get<IOrderCenterService>().OrderInfo(new ServantOrderEndModel { orderID = 1 }));
            Assert.Null(DependencyService.Get<IlocalService>().GetLocalUser());
        }

        [Fact]
        public void AChatMessageReachesTheOtherLoggedInUser()
        {
            var other = Users.NewUser();
            var received = new System.Collections.Concurrent.BlockingCollection<string>();
            using (var hub = new HubConnection(Environment.GetEnvironmentVariable("DALVATO_CHAT_SERVER")))
            {
                var proxy = hub.CreateHubProxy("ChatServerHub");
                proxy.On<string, string>("ReceiveMessage", (content, type) => received.Add(content));
                hub.Start().Wait();
                proxy.Invoke("ReceiveClientData", "{\"UserToken\":\"" + other + "\"}", "DalvaTo.Chat.Common.RequestLoginData").Wait();

                var me = Users.NewUser();
                ChatHelper.SendWhisperMessage(me, Store.UserByToken(other).Id, 0, ChatContentType.文字, "你好", null, null);
                Assert.True(received.TryTake(out var message, TimeSpan.FromSeconds(10)));
                Assert.Contains("你好", message);
                hub.Stop(TimeSpan.FromSeconds(1));
            }
        }
    }
}
