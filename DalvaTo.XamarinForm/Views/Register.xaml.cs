/*
 * Runs the sign-up page: it sets up tap handlers, tracks the chosen sex, requests an SMS code for
 * a phone number with a 60-second resend lock, and checks the form before registering the user.
 * The code returned by PhoneCode and the number it was sent to are kept in fields, and
 * Registered_ButtonClicked later compares both with what is on the form. After a successful
 * registration it stores the token, signs in to chat, uploads the Baidu push IDs and opens the
 * next page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;
using Newtonsoft.Json;
using DalvaTo.XamarinForm.Services;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using System.Text.RegularExpressions;
using DalvaTo.XamarinForm.Base;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// 注册页面
    /// </summary>
    public partial class Register : ContentPage
    {
        /// <summary>
        /// Starts as "0" when no code has been fetched yet. Registered_ButtonClicked treats "0" or
        /// an empty value as "no code".
        /// </summary>
        string Code = "0";
        /// <summary>
        /// The number the last SMS code was sent to. Registration fails if the phone field has been
        /// changed since then.
        /// </summary>
        string codePhone;
        public Sex sex;
        /// <summary>
        /// Cleared while the resend countdown runs, so repeated taps send no new SMS until Chating
        /// sets it again.
        /// </summary>
        bool canGetCode = true;
        public Register()
        {
            InitializeComponent();
            // BindEvent is posted to the main thread, so the handlers are attached after the
            // constructor returns, on the UI thread.
            Task t = new Task(() => 
            {
                Device.BeginInvokeOnMainThread(()=> {
                    BindEvent();
                });
            });
            t.Start();
        }

        private void BindEvent()
        {
            // Selects male as the default, so sex has a value even if neither option is tapped.
            MaleSelectClick();
            Registered_Button.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => Registered_ButtonClicked()),
                CommandParameter = Registered_Button,
            });

            ButtonMessage.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => PhoneCode()),
                CommandParameter = ButtonMessage
            });
            male.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => MaleSelectClick()),
                CommandParameter = male
            });
            famale.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => FamaleSelectClick()),
                CommandParameter = famale
            });
            UserClause.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command=new Command(o=>UserClauseClick()),
                CommandParameter=UserClause
            });
        }

        private async void UserClauseClick()
        {
            PropertiesHelper.PushPage(this, new UserClausePage());
        }

        private void MaleSelectClick()
        {
            male.BackgroundColor = Color.FromHex("#A5C8FC");
            male.TextColor = Color.White;
            famale.BackgroundColor = Color.White;
            famale.TextColor = Color.Black;
            sex = Sex.male;
        }

        private void FamaleSelectClick()
        {
            famale.BackgroundColor = Color.FromHex("#F08080");
            famale.TextColor = Color.White;
            male.BackgroundColor = Color.White;
            male.TextColor = Color.Black;
            sex = Sex.female;
        }

        /// <summary>
        /// 点击注册
        /// </summary>
        private async void Registered_ButtonClicked()
        {
            // The checks run in order and stop at the first failure with an alert: terms accepted,
            // phone, both passwords filled, code entered, code and number match, length, passwords
            // equal.
            string tet = input_yzm.Text;
            string phoneNum = phonenum.Text;
            string psw = password.Text;
            string psws = passwordSure.Text;

            //是否同意用户条款
            if (!CheckBox.Checked)
            {
                await DisplayAlert(GlobalVariable.prompt, "注册成为约唱吧用户，必须同意约唱吧的《用户条款》", "确定"); return;
            }

            //验证手机号
            Regex regex = new Regex("[0-9]{11,11}");
            // The pattern has no anchors, so any text that contains a run of 11 digits passes
            // here.
            bool phonePass = !string.IsNullOrEmpty(phoneNum) && regex.IsMatch(phoneNum);
            if (!phonePass)
            {
                await DisplayAlert(GlobalVariable.prompt, "手机号码错误，请重新输入", "确定"); return;
            }

            //验证密码输入框
            if (string.IsNullOrEmpty(psw) || string.IsNullOrEmpty(psws))
            {
                await DisplayAlert(GlobalVariable.prompt, "密码输入错误，请重新输入", "确定"); return;
            }

            //验证验证码
            if (string.IsNullOrEmpty(tet))
            {
                await DisplayAlert(GlobalVariable.prompt, "请填入验证码", "确定"); return;
            }

            if (string.IsNullOrEmpty(Code) || Code.Equals("0"))
            {
                // When no code has been fetched, Code is replaced with a new GUID, which no typed
                // code can equal. This stops an entered "0" from passing the next check.
                Code = Guid.NewGuid().ToString();
            }
            if (!Code.Equals(tet) || !phoneNum.Equals(codePhone))
            {
                await DisplayAlert(GlobalVariable.prompt, "验证码输入错误，请重新输入", "确定"); return;
            }

            //密码长度验证
            if (psw.Length < 6)
            {
                await DisplayAlert(GlobalVariable.prompt, "密码长度需大于6位!", "确定"); return;
            }

            //密码验证
            if (!psw.Equals(psws))
            {
                await DisplayAlert(GlobalVariable.prompt, "2次输入的密码不一致", "确定"); return;
            }
            ClientUserInfo userInfo = new ClientUserInfo
            {
                Phone = phoneNum,
                Pwd = psw,
                sex = sex
            };
            // The sex value sent is whatever the last tap on male or famale set.
            if (!DependencyService.Get<IUserInfoService>().UserRegister(userInfo))
            {
                await DisplayAlert(GlobalVariable.prompt, "注册失败", "确认"); return;
            }
            // UserRegister saved the user with its token, as login does; the app's token and the chat sign-in follow, as after login.
            App.Token = userInfo.Token ?? "";
            Chat.ChatHelper.UserLogin(userInfo.Token);
            //上传百度Channel
            try
            {
                BaiduPushID Para = new BaiduPushID()
                {
                    BaiduChannelID = App.channelid,
                    BaiduUserID = App.userid,
                    BaiduPushClientType = App.pushclienttype
                };
                // Token and chat sign-in have already been done before this point. If the upload
                // or the page push throws, the message is shown and the page stays open.
                DependencyService.Get<IUserInfoService>().UserBaiduID(Para);
                PropertiesHelper.PushPage(this, new SimpleNewPersonalInfo());
            }
            catch (Exception ex)
            {
                await DisplayAlert(GlobalVariable.prompt, ex.Message, "确认");
            };

        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        public void  PhoneCode()
        {
           
            // Returns silently while the countdown is running.
            if (!canGetCode)
            {
                return;
            }

            //为空验证
            if (string.IsNullOrWhiteSpace(phonenum.Text))
            {
                // The alert is not awaited, so the method returns at once while the dialog is
                // still showing.
                DisplayAlert(GlobalVariable.prompt, "请输入手机号码","确定");
                return;
            }
            
            PhoneRequstModel phonemodel = new PhoneRequstModel();
            // 获取验证码
            if (CheckPhone(phonenum.Text))
            {
                phonemodel.phone = phonenum.Text;
                // The code the service returns is kept in this page to check the user's input. The
                // number is stored alongside it for the match in Registered_ButtonClicked.
                Code = DependencyService.Get<IPhoneSendService>().SendSMS(phonemodel).code;
                codePhone = phonemodel.phone;
                // An empty code starts no countdown and leaves canGetCode true, so the user can
                // try again at once.
                if (!string.IsNullOrEmpty(Code))
                {
                    Chating(); canGetCode = false;
                }
            }
            else
            {
                DisplayAlert(GlobalVariable.prompt, "请输入正确的手机号码","确定");
            }
        }
        /// <summary>
        /// 获取验证码倒计时
        /// </summary>
        public void Chating()
        {
            int time = 60;
            // Each tick subtracts one before updating the text, so the first tick shows 59. On the
            // 60th tick time reaches 0, the label is reset, canGetCode is set true and returning
            // false stops the timer.
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                time--;
                ButtonMessage.Text ="还剩余" + time.ToString() + "秒 ";
                if (time <= 0)
                {
                    ButtonMessage.Text = "获取验证码";
                    canGetCode = true;
                }
                return time > 0;
            }
            );
        }
        public bool CheckPhone(String phone)
        {
            // Anchored match: exactly 11 digits with a leading 1, for example 13800000000 passes
            // and 23800000000 fails.
            var regex = @"^1\d{10}$";
            return Regex.IsMatch(phone, regex);
        }
    }
}
