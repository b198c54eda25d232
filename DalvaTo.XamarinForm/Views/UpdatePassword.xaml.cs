/*
 * Password-change page: on submit it checks the old password and both new-password entries, sends
 * the old and new values to the user service, and on success saves the new password locally,
 * confirms and pops the page. Each failed check shows an alert and returns before any service
 * call.
 */
using System;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdatePassword : ContentPage
    {
        public UpdatePassword()
        {
            InitializeComponent();
        }

        private async void ButtonSubmit_OnClicked(object sender, EventArgs e)
        {
            var oldpsw = oldpassword.Text;
            var psw = password.Text;
            var pswEntry = passwordEntry.Text;
            if (string.IsNullOrWhiteSpace(oldpsw))
            {
                await DisplayAlert(GlobalVariable.prompt, "请输入旧密码", "确定");
                return;
            }
            if (string.IsNullOrWhiteSpace(psw) || string.IsNullOrWhiteSpace(pswEntry))
            {
                await DisplayAlert(GlobalVariable.prompt, "请输入新密码", "确定");
                return;
            }

            // Length is only checked after the blank check, so a 6-character password passes and a
            // 5-character one is rejected.
            if (psw.Length < 6)
            {
                await DisplayAlert(GlobalVariable.prompt, "密码长度需大于6位!", "确定");
                return;
            }


            // Equals compares ordinally, so entries differing only in letter case count as a
            // mismatch.
            if (!psw.Equals(pswEntry))
            {
                await DisplayAlert(GlobalVariable.prompt, "2次输入的密码不一致", "确定");
                return;
            }

            UpdatePasswordModel model=new UpdatePasswordModel();
            model.oldpass = oldpsw;
            model.newpass = psw;
            // The result is used as a bool.
            var r = DependencyService.Get<IUserInfoService>().UserUpdatePassword(model);
            if (r)
            {
                // The local copy changes only after the service reports success, so a rejected
                // change leaves it untouched.
                DependencyService.Get<IlocalService>().UpdatePassword(psw);
                await DisplayAlert(GlobalVariable.prompt, "密码修改成功", "确定");
                PropertiesHelper.PopPage(this);
            }
            else
            {
                // The page stays open so the user can correct the input and resubmit.
                await DisplayAlert(GlobalVariable.prompt, "密码修改失败,请确认输入正确", "确定");
            }
        }
    }
}
