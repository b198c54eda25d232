/*
 * Drives the app's account and chat features through its own services and pages, then checks the
 * outcome in the app's local store, on the screen text, and in the server's store reached through
 * the shared fixture. Each test makes fresh users with new phone numbers through Users, so
 * accounts never clash between tests. The chat tests open a second SignalR hub connection that
 * logs in as another user by sending a token in JSON with a request type name, then sends or
 * listens as that user. Dispose logs out after every test, so each test starts with an empty token
 * and no stored user.
 */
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
    /// <summary>Accounts and chat, through the app's own services against the server stand-in.</summary>
    [Collection("phone")]
    public class AccountTests : System.IDisposable
    {
        /// <summary>
        /// One fixture serves the whole "phone" collection, because the app's statics and main
        /// thread exist once per process.
        /// </summary>
        readonly PhoneFixture app;
        public AccountTests(PhoneFixture app) { this.app = app; }
        /// <summary>
        /// xUnit calls Dispose after each test, clearing App.Token and the locally stored user.
        /// </summary>
        public void Dispose() => Users.LogOut();

        [Fact]
        public void RegisterThenLogInKeepsTheTokenInTheLocalStore()
        {
            var users = DependencyService.Get<IUserInfoService>();
            var phone = Users.NewPhone();
            Assert.True(users.UserRegister(new ClientUserInfo { Phone = phone, Pwd = "pw123456" }));
            var login = users.UserLogin(new ClientUserInfo { Phone = phone, Pwd = "pw123456" });
            Assert.True(login.Status, login.Message);
            // A successful login stores the returned token in the local store, not only in
            // App.Token.
            Assert.Equal(login.Token, DependencyService.Get<IlocalService>().GetLocalUser().Token);
            Assert.Equal(phone, app.Store.UserByToken(login.Token).Phone);
        }

        [Fact]
        public void AWrongPasswordShowsItsMessageOnTheLoginPage()
        {
            var phone = Users.NewPhone();
            Users.NewUser(phone);
            // LogIn returns the screen text after the login tap, which holds the alert; answering
            // it and going back closes the login page that Open pushed.
            Assert.Contains("密码错误", app.LogIn(phone, "wrong-password"));
            app.Screen.Do("answer 确定");
            app.Screen.Do("back");
        }

        [Fact]
        public void AnUnknownTokenClearsTheStoredUser()
        {
            Users.NewUser();
            Assert.NotNull(DependencyService.Get<IlocalService>().GetLocalUser());
            // Only App.Token changes here; the stored user from NewUser is still present until a
            // call with the bad token comes back.
            Users.As("not-a-token");
            // With an unknown token the call yields null, and the next line shows the app has also
            // removed its stored user.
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
                // The handler is registered before Start, so a message sent right after the hub
                // login is not missed; the BlockingCollection lets the test thread wait for it.
                proxy.On<string, string>("ReceiveMessage", (content, type) => received.Add(content));
                hub.Start().Wait();
                // Logs this hub connection in as `other`, so the server can route whispers for
                // other's user id to it.
                proxy.Invoke("ReceiveClientData", "{\"UserToken\":\"" + other + "\"}", "DalvaTo.Chat.Common.RequestLoginData").Wait();

                var me = Users.NewUser();
                ChatHelper.SendWhisperMessage(me, app.Store.UserByToken(other).Id, 0, ChatContentType.文字, "你好", null, null);
                // Waits up to 10 s for the handler to receive a message.
                Assert.True(received.TryTake(out var message, TimeSpan.FromSeconds(10)));
                Assert.Contains("你好", message);
                hub.Stop(TimeSpan.FromSeconds(1));
            }
        }

        [Fact]
        public void AChatMessageFromAnotherUserIsStoredByTheApp()
        {
            var me = Users.NewUser();
            // NewUser for `other` on the next line switches App.Token to other, so As(me) switches
            // the app's calls back to me.
            ChatHelper.UserLogin(me);
            var other = Users.NewUser();
            Users.As(me);
            using (var hub = new HubConnection(Environment.GetEnvironmentVariable("DALVATO_CHAT_SERVER")))
            {
                var proxy = hub.CreateHubProxy("ChatServerHub");
                hub.Start().Wait();
                proxy.Invoke("ReceiveClientData", "{\"UserToken\":\"" + other + "\"}", "DalvaTo.Chat.Common.RequestLoginData").Wait();
                // Sent as `other` to me's server id, with ContentType as the enum's integer value.
                proxy.Invoke("ReceiveClientData", "{\"SendUserToken\":\"" + other + "\",\"ReceiveUserId\":" + app.Store.UserByToken(me).Id + ",\"ContentType\":" + (int)ChatContentType.文字 + ",\"Message\":\"在吗\"}",
                    "DalvaTo.Chat.Common.RequestChatData").Wait();
                var history = new ChatMessageHelper();
                var otherId = app.Store.UserByToken(other).Id;
                // Polls up to 25 × 400 ms = 10 s until the app has stored the message under demand
                // id 0.
                for (var i = 0; i < 25 && !history.GetMessageHistoryByFrend(me, otherId, 0).Any(); i++) Thread.Sleep(400);
                Assert.Equal("在吗", history.GetMessageHistoryByFrend(me, otherId, 0).Single().MessageContent);

                // a voice message about a demand plays from that chat's page
                var voice = Convert.ToBase64String(new DalvaTo.App.SharedProject.Wav.SpeexCode().EncodeAudio(new byte[32000]));
                // DemandId 1 files this message under the demand that the next poll and the chat
                // page both use.
                proxy.Invoke("ReceiveClientData", "{\"SendUserToken\":\"" + other + "\",\"ReceiveUserId\":" + app.Store.UserByToken(me).Id + ",\"DemandId\":1,\"ContentType\":" + (int)ChatContentType.语音 + ",\"Audio\":\"" + voice + "\",\"AudioDuration\":1}",
                    "DalvaTo.Chat.Common.RequestChatData").Wait();
                for (var i = 0; i < 25 && !history.GetMessageHistoryByFrend(me, otherId, 1).Any(); i++) Thread.Sleep(400);
                // Pushes the chat page for demand 1 and waits until its button "1" shows.
                app.Open(() => new DalvaTo.XamarinForm.Views.Chating(me, otherId, "对方", 1), "[button 1]");
                var played = app.Do("tap 1");
                Assert.DoesNotContain("未找到音频", played);
                // The audio encoded above was 32000 zero bytes, so playback reporting 32000 bytes
                // means the stored audio came back whole.
                Assert.Contains("speaker: off after 32000 bytes", played);
                app.Do("back");
                hub.Stop(TimeSpan.FromSeconds(1));
            }
        }

        [Fact]
        public void AForgottenPasswordIsResetBySmsCodeAndThenChanged()
        {
            var phone = Users.NewPhone();
            Users.NewUser(phone);
            Users.LogOut();
            var users = DependencyService.Get<IUserInfoService>();
            app.Open(() => new DalvaTo.XamarinForm.Views.RetrievePassword(), "获取验证码");
            app.Do("type 手机号码 " + phone);
            app.Do("tap 获取验证码");
            // SmsCode reads the code from the server's store, since no phone receives SMS here.
            app.Do("type 验证码 " + app.SmsCode(phone));
            app.Do("type 新密码（6-32位） reset123");
            app.Do("type 确认密码 reset123");
            Assert.Contains("操作成功", app.Do("tap 确定"));
            app.Do("answer 确定");
            // Logging in with the reset password sets the token the UpdatePassword page calls
            // with.
            Users.As(users.UserLogin(new ClientUserInfo { Phone = phone, Pwd = "reset123" }).Token);

            app.Open(() => new DalvaTo.XamarinForm.Views.UpdatePassword(), "原密码");
            app.Do("type 原密码 reset123");
            app.Do("type 新密码（6-32位） change123");
            app.Do("type 确认密码 change123");
            Assert.Contains("密码修改成功", app.Do("tap 确定"));
            app.Do("answer 确定");
            Assert.False(users.UserLogin(new ClientUserInfo { Phone = phone, Pwd = "reset123" }).Status);
            Assert.True(users.UserLogin(new ClientUserInfo { Phone = phone, Pwd = "change123" }).Status);
        }

        [Fact]
        public void RegisteringWithAWrongSmsCodeIsRefused()
        {
            var phone = Users.NewPhone();
            app.Open(() => new DalvaTo.XamarinForm.Views.Register(), "获取验证码");
            app.Do("type 手机号码 " + phone);
            app.Do("tap 获取验证码");
            // Chooses a code that differs from the one sent: if the sent code is 123456, it types
            // 654321.
            app.Do("type 验证码 " + (app.SmsCode(phone) == "123456" ? "654321" : "123456"));
            app.Do("type 6-32位密码 secret123");
            app.Do("type 确认密码 secret123");
            Assert.Contains("验证码输入错误", app.Do("tap registeredbutton_red.png"));
            app.Do("answer 确定");
            // the right code, but for the number the phone field held when it was asked for
            var other = Users.NewPhone();
            // The code is right, but the phone field now holds a number it was not sent to, so the
            // server refuses it.
            app.Do("type 手机号码 " + other);
            app.Do("type 验证码 " + app.SmsCode(phone));
            Assert.Contains("验证码输入错误", app.Do("tap registeredbutton_red.png"));
            app.Do("answer 确定");
            app.Do("back");
            // Neither refused registration may leave an account behind.
            Assert.Null(app.Store.UserByPhone(phone));
            Assert.Null(app.Store.UserByPhone(other));
        }
    }
}
