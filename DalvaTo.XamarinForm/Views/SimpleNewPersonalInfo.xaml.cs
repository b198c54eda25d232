/*
 * Collects a nickname and birthday for a simple customer profile and submits them through the
 * customer-info service. The constructor and OnAppearing each start a Task that queues work back
 * onto the main thread. That work sets up the service, date limits and handlers, and loads the
 * profile into BindingContext. RefreshPage depends on the service field that the constructor's
 * queued work assigns. Tapping the head image opens a modal upload page; submitting checks the
 * nickname, sends the data, trims earlier pages from the navigation stack and pops this page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class SimpleNewPersonalInfo : ContentPage
    {
		private Model.CustomerPersonInfoSimpleResponseModel _userInfoData = new Model.CustomerPersonInfoSimpleResponseModel();
        ICustomerInfoService customerInfoService;
        List<SysParaResponseModel> sysList;
        public SimpleNewPersonalInfo()
        {
            InitializeComponent();
			// The Task only hops to the UI thread, so setup runs after the constructor returns
			// rather than inside it.
			Task timeOutTask = new Task(() =>Device.BeginInvokeOnMainThread(() =>
            {
                customerInfoService = DependencyService.Get<ICustomerInfoService>();
                Init();
                BindEvent();
            }));
			timeOutTask.Start();			
        }

        private void BindEvent() {
            Head.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o => {
                    // HeadPath is read at tap time, so it reflects the latest data loaded by
                    // RefreshPage.
                    Change_Head_Click(_userInfoData.HeadPath);
                }),
                CommandParameter = Head
            });
            submit.Clicked += Submit_Click;
        }

        private void Init() {     
            //生日
            var maxYear = DateTime.Now.Year - 18;
            var maxMonth = DateTime.Now.Month;
            // The day is clamped for leap days: on Feb 29, 2024 the year becomes 2006, February
            // has 28 days, and the day becomes 28.
            var maxDay = Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(maxYear, maxMonth));
            var maxdate = new DateTime(maxYear, maxMonth, maxDay);
            Birthday.MaximumDate = maxdate;
            Birthday.Date = maxdate;
        }

        public void RefreshPage() {
            // The result replaces _userInfoData, which the head tap handler reads.
            _userInfoData = customerInfoService.ViewSimpleCustomerInfo(new Model.CustomerPersonInfoSimpleRequestModel()
            {
                ID = 0
            });
            this.BindingContext = _userInfoData;
        }

        async void Change_Head_Click(string path)
        {
            PropertiesHelper.PushModalPage(this, new UploadPage_Head(path, Model.EnumDefine.Page.SimpleNewPersonalInfo));
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		async void Submit_Click(object sender, EventArgs e)
        {
            // A whitespace-only nickname counts as empty and stops the submit before any service
            // call.
            if (string.IsNullOrWhiteSpace(NickName.Text))
            {
                await DisplayAlert(GlobalVariable.prompt, "请输入你的昵称", "确定");
                return;
            }
            customerInfoService.SubmitSimpleCustomerInfo(new CustomerPersonInfoSimpleSubmitRequestModel()
            {
                NickName = NickName.Text,
                Birthday = Birthday.Date,
            });
            // With stack [A,B,C,this], index 1 (B) is removed first. That leaves [A,C,this], and
            // the next check removes C, so both pages below this one go.
            if (this.Navigation.NavigationStack.Count > 3) {
                this.Navigation.RemovePage(this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 3]);
            }

            if (this.Navigation.NavigationStack.Count > 2)
            {
                this.Navigation.RemovePage(this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 2]);
            }
            await DisplayAlert(GlobalVariable.prompt, "恭喜您完成注册，您的账号正在审核中,您可以先完善个人资料", "确定");
            PropertiesHelper.PopPage(this);
        }

        async void Skip_Click()
        {
            PropertiesHelper.PopPage(this);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Task timeOutTask = new Task(() => Device.BeginInvokeOnMainThread(() =>
            {
                RefreshPage();
            }));
            timeOutTask.Start();
        }
    }
}
