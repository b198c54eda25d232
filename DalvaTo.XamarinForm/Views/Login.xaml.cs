/*
 * Runs the login page. The constructor wires tap gestures onto the retrieve-password, login,
 * password and register views. The login tap checks the phone and password fields and calls the
 * user service. On success it sends the push IDs, reads the locally stored user for its token,
 * starts the chat session and pops the page. Validation and service failures are shown as alerts.
 */
using DalvaTo.XamarinForm.Chat;
using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
	public partial class Login : ContentPage
	{
		public Login ()
		{
			InitializeComponent ();

            // Gestures are attached after InitializeComponent because the named views only exist
            // once the XAML has been loaded.
            load();
        }

        private void load()
        {
            RetrievePassword.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) => RetrievePassword_Clicked()),
                CommandParameter = RetrievePassword
            });
            loginbtn.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) => LoginBtnClick()),
                CommandParameter = loginbtn
            });
            // Tapping the password area reveals its line and input stack; the command ignores its
            // parameter, which is set to the login button.
            psw_login.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) =>
                {
                    psw_login_line.IsVisible = true;
                    psw_login_stack.IsVisible = true;
                }),
                CommandParameter = loginbtn
            });
            Register.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) => PropertiesHelper.PushPage(this, new Register())),
                CommandParameter = Register
            });
        }

        async void RetrievePassword_Clicked()
        {
            PropertiesHelper.PushPage(this, new RetrievePassword());
        }

        /// <summary>
        /// Pushes the page through Navigation directly instead of through PropertiesHelper.
        /// </summary>
        async void GotoCamTest(object sender,EventArgs e)
        {
            await Navigation.PushAsync(new CameraTest());
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning false lets the platform's default back navigation proceed.
            return false;
        }
        /// <summary>
        /// 登录验证
        /// </summary>
        public async void LoginBtnClick()
        {
            string phonenum = phone.Text;
            string psw = password.Text;
            var model = new ClientUserInfo();
            model.Phone = phonenum;
            model.Pwd = psw;
            try
            {
                // The pattern is unanchored, so any text containing a run of eleven digits passes,
                // for example "a13800000000b"; a null phone is treated as empty and fails.
                Regex reg = new Regex("[0-9]{11,11}");
                if (!reg.IsMatch(model.Phone ?? ""))
                {
                    await DisplayAlert(GlobalVariable.prompt, "手机号码错误，请重新输入", "确定");
                    return;
                }
                if (string.IsNullOrEmpty(model.Pwd))
                {
                    await DisplayAlert(GlobalVariable.prompt, "密码输入错误，请重新输入", "确定");
                    return;
                }

                var service = DependencyService.Get<IUserInfoService>();
                var result = service.UserLogin(model);
                // Push IDs are sent only after a successful login, and the token is then read from
                // the locally stored user rather than from the login result.
                if (result.Status)
                {
                    var baidumodel = new BaiduPushID();
                    baidumodel.BaiduChannelID = App.channelid;
                    baidumodel.BaiduUserID = App.userid;
                    baidumodel.BaiduPushClientType = App.pushclienttype;
                    service.UserBaiduID(baidumodel);

                    ClientUserInfo userInfo = DependencyService.Get<IlocalService>().GetLocalUser();
                    // A null token becomes an empty string in App.Token, but ChatHelper receives
                    // the original, possibly null, value.
                    App.Token = userInfo.Token ?? "";
                    ChatHelper.UserLogin(userInfo.Token);
                    PropertiesHelper.PopPage(this);
                }
                else
                {
                    // A failed login with an empty message shows no alert and leaves the page as
                    // it is.
                    if (!string.IsNullOrEmpty(result.Message))
                    {
                        await DisplayAlert(GlobalVariable.prompt, result.Message, "确定");
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the service calls, the chat login or navigation ends here and
                // is reported as a network failure.
                await DisplayAlert(GlobalVariable.prompt, "登录失败，请检查网络后重试", "确定");
            }
        }
    }
}
