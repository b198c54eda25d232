using DalvaTo.XamarinForm;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xunit;

namespace DalvaTo.Tests
{
    [Collection("app")]
    public class AccountTests
    {
        readonly AppFixture app;
        public AccountTests(AppFixture app) { this.app = app; }

        [Fact]
        public void RegisterThenLogInKeepsTheTokenInTheLocalStore()
        {
            var users = DependencyService.Get<IUserInfoService>();
            var phone = AppFixture.NewPhone();
            Assert.True(users.UserRegister(new ClientUserInfo { Phone = phone, Pwd = "pw123456" }));
            var login = users.UserLogin(new ClientUserInfo { Phone = phone, Pwd = "pw123456" });
            Assert.True(login.Status, login.Message);
            Assert.Equal(login.Token, DependencyService.Get<IlocalService>().GetLocalUser().Token);
            Assert.Equal(phone, app.Store.UserByToken(login.Token).Phone);
        }
    }
}
