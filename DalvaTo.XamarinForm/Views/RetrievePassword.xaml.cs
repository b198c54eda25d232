/*
 * A password-reset page where the user enters a phone number, requests an SMS verification code,
 * then submits a new password twice along with that code. The constructor resolves the user
 * service at once. The helper service is resolved on a background task, which then attaches the
 * tap handler on the main thread. Requesting a code checks the number, confirms the account
 * exists, keeps the code returned by the SMS service and starts a 60-second countdown. Submitting
 * validates the inputs against that code, calls the reset service and on success logs in to chat
 * before leaving the page.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using System.Text.RegularExpressions;
using DalvaTo.XamarinForm.Chat;

namespace DalvaTo.XamarinForm.Views
{
	public partial class RetrievePassword : ContentPage
	{
		IHelperService _helperService;
		IUserInfoService _UserService;
		/// <summary>
		/// Set from the SMS service's reply and compared with the typed code on submit.
		/// </summary>
		string Code = "0";
		/// <summary>
		/// Cleared when a code is sent and set again when the countdown ends, so taps during the
		/// countdown are ignored.
		/// </summary>
		bool canGetCode=true;
		public RetrievePassword ()
		{	
			InitializeComponent();
			_UserService = DependencyService.Get<IUserInfoService> ();
			new Task(() => { 
				_helperService = DependencyService.Get<IHelperService>();
				Device.BeginInvokeOnMainThread(() =>
					{
						BindEvent();
					});
			}).Start ();
		}
		void BindEvent()
		{
			ButtonMessage.GestureRecognizers.Add (new TapGestureRecognizer {
				Command=new Command((o)=>{
					ButtonVerification_OnClicked();
				}),
				CommandParameter =ButtonMessage
			});
		}
		void ButtonVerification_OnClicked()
		{
			if (!canGetCode) {
				return;
			}
			if (String.IsNullOrWhiteSpace(phonenum.Text))
			{
				DisplayAlert(GlobalVariable.prompt, "请输入手机号码", "确定");
				return;
			}
			if (CheckPhone(phonenum.Text))
			{  
				// A code is sent only for a phone number the user service reports as an existing
				// account.
				var loginResult = _UserService.CheckUserInfo(new CustomerLoginModel { Phone = phonenum.Text });
				if (loginResult)
				{
						PhoneRequstModel requestModel = new PhoneRequstModel();
						requestModel.phone = phonenum.Text;
						Code = DependencyService.Get<IPhoneSendService>().SendSMS(requestModel).code;
						canGetCode=false;
						this.Chating();
				}
				else {
					DisplayAlert(GlobalVariable.prompt, "用户不存在,请输入正确的用户号码", "确定");
				}
		     }
			else
			{
				DisplayAlert(GlobalVariable.prompt, "请输入正确的手机号码", "确定");
			}
		}

		public void Chating()
		{
			// The timer fires every second: after the first tick time is 59; on the 60th tick it
			// reaches 0, the label resets and returning false stops the timer.
			int time = 60;
			Xamarin.Forms.Device.StartTimer (new TimeSpan (0, 0, 0, 1), () => {
				time--;
				ButtonMessage.Text = "还剩余" + time.ToString() + "秒 ";
				if(time<=0){
					ButtonMessage.Text = "获取验证码";
					canGetCode=true;
				}
				return time > 0 ? true : false;

			});
		}

		async void ButtonSubmit_OnClicked(object sender, EventArgs e)
		{
			try
			{
				string phoneNum = phonenum.Text ?? string.Empty;
				string psw = password.Text ?? string.Empty;
				string pswEntry = passwordEntry.Text ?? string.Empty;
				string phmessage = phonemessage.Text ?? string.Empty;
				// Unanchored, so any text containing 11 consecutive digits matches.
				Regex r = new Regex("[0-9]{11,11}");
				if (!r.IsMatch(phoneNum)) {
					await this.DisplayAlert (GlobalVariable.prompt, "手机号码错误，请重新输入", "确定");
					return;
				}
				if (!Code.Equals(phmessage)) {
					await this.DisplayAlert(GlobalVariable.prompt, "验证码输入错误，请重新输入", "确定");
					return;
				}
				if (String.IsNullOrEmpty(psw) || String.IsNullOrEmpty(pswEntry)) {
					await this.DisplayAlert(GlobalVariable.prompt, "密码输入错误，请重新输入", "确定");
					return;
				}
				if (psw.Length < 6) {
					await this.DisplayAlert(GlobalVariable.prompt, "密码长度需大于6位!", "确定");
					return;
				}
				if (!psw.Equals (pswEntry)) {
					await this.DisplayAlert (GlobalVariable.prompt, "2次输入的密码不一致", "确定");
					return;
				}
				CustomerRegModel customer = new CustomerRegModel ();
				customer.PhoneNO = phoneNum;
				customer.PassWord = psw;
				customer.VerifyCode = phmessage;

				var registerResult = DependencyService.Get<IUserInfoService> ().UserRetrievePassword (customer);
				if (registerResult) {
					// Uses App.Token when set, otherwise the locally stored user's token, or an
					// empty string if no user is stored.
					string token = App.Token; 
					if(string.IsNullOrEmpty(token)){
					var result=DependencyService.Get<IlocalService>().GetLocalUser();
					if(result !=null){
						token=result.Token??String.Empty;
					} 
				     }
					ChatHelper.UserLogin(token);
					await this.DisplayAlert(GlobalVariable.prompt, "操作成功", "确定");
					PropertiesHelper.PopPage (this);
					//success
				} 
				else
					await this.DisplayAlert(GlobalVariable.prompt, "用户名不存在", "确定");

			}
			catch (Exception ex) {
				_helperService.ShowMessage (ex.Message);
			}
		}
		public bool CheckPhone(string phone)
		{
			// Exactly 11 digits starting with 1: 13812345678 passes, 23812345678 and 1381234567
			// fail.
			Regex r = new Regex("^1\\d{10}$");
			return r.IsMatch(phone);
		}
	}
}
