/*
 * Collects a feedback entry from the page's entry fields, validates it, and submits it through a
 * dependency-service idea service, reporting the outcome in alerts. Tapping the phone label dials
 * through a helper service. The page is popped only after a successful insert's alert is
 * dismissed.
 */
using System;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class IdeaInfoPage : ContentPage
	{
        public IdeaInfoPage()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, since the named controls exist only
            // once it has run.
            Btn_TxtSend.Clicked += Btn_TxtSendClick;
            TapGestureRecognizer t = new TapGestureRecognizer();
            t.Tapped += TapHeadPic_Tapped;
            lxPhone.GestureRecognizers.Add(t);
        }

        void TapHeadPic_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IHelperService>().dialPhone("13900000000");
        }

        public async void Btn_TxtSendClick(object sender,EventArgs e){
            IdeaInfoModel info = new IdeaInfoModel();
            info.ContactNumber = phonenum.Text;
            info.Contacts = LxrEntry.Text;
            info.Info = InfoEntry.Text;
            info.SendTime = System.DateTime.Now;
            // A null or empty result means every check passed; any text is shown after the failure
            // prefix.
            var check = CheckData(info);
            if (!string.IsNullOrEmpty(check)) {
                await DisplayAlert(GlobalVariable.prompt, "提交失败"+check, "确定");
                return;
            }
            try
            {
                var service = DependencyService.Get<IIdeaInfoService>();
                var result = service.Insert(info);
                // Only a failed Insert result shows its msg; a thrown exception shows the prefix
                // alone.
                if (result.Ok)
                {
                    await DisplayAlert(GlobalVariable.prompt, "提交成功", "确定");
                    PropertiesHelper.PopPage(this);
                    return;
                }
                else
                {
                    await DisplayAlert(GlobalVariable.prompt, "提交失败"+result.msg, "确定");
                    return;
                }
            }
            catch(Exception) {
                await DisplayAlert(GlobalVariable.prompt, "提交失败", "确定");
            }
        }

        private string CheckData(IdeaInfoModel model) {
            // Starts null so a valid model returns null; += on null yields just the appended text,
            // and several failures join into one string.
            string error = null;
            if (string.IsNullOrEmpty(model.Contacts))
            {
                error += "联系人为空！";
            }

            if (string.IsNullOrEmpty(model.ContactNumber))
            {
                error += "联系人电话为空！";
            }

            if (string.IsNullOrEmpty(model.Info))
            {
                error += "信息为空！";
            }

            // Checked only when non-empty, so a blank number gets one message; "1234567" (7 chars)
            // adds the length message.
            if (!string.IsNullOrEmpty(model.ContactNumber) && model.ContactNumber.Length < 8)
            {
                error += "联系人电话不正确！";
            }

            return error;
        }
	}
}
