/*
 * Shows a demand owner's profile page and lets a logged-in user respond to that demand. The
 * constructor resolves three services and binds an empty model. It then schedules a main-thread
 * job that loads the profile for responseUserId, marks the button if this demand was already
 * answered, and adds a profile view whose demand id depends on whether any response exists. The
 * Submit handler checks the user's own profile and open demands before sending a dating response
 * and updating the button text. _demandId and the loaded model are shared by both paths.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views 
{
    public partial class Profile_DemandUser : AppBasePage
	{
        /// <summary>
        /// Demand this page is about; it is sent in every response and has-response request.
        /// </summary>
        private int _demandId;
        private readonly int _responseUserId;
        /// <summary>
        /// Starts as an empty model so bindings have a source until the loaded profile replaces it.
        /// </summary>
        private CustomerPersonalInfoResponseModel _demandInfoData = new CustomerPersonalInfoResponseModel();
        private ICustomerDemandService _customerDemandService;
        private IDemandResponseService _demandResponseService;
        private readonly ICustomerInfoService customerInfoService;
        /// <summary>
        /// 次页面用来展示  需求方  的个人详细属性   与其他功能无关
        /// </summary>
        /// <param name="demandId"></param>
        public Profile_DemandUser(int demandId, int responseUserId)
		{
            _customerDemandService = DependencyService.Get<ICustomerDemandService>();
            customerInfoService = DependencyService.Get<ICustomerInfoService>();
            _demandResponseService = DependencyService.Get<IDemandResponseService>();
            _demandId = demandId;
            InitializeComponent();
            
            this._responseUserId = responseUserId;
            // Binds the placeholder now; the loaded model is bound again once loading finishes.
            BindingContext = _demandInfoData;

            try
            {
                // The task only posts work to the main thread, so every service call below runs on
                // the UI thread after the constructor returns.
                new Task(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                     {
                         try
                         {
                         // The profile is fetched by responseUserId, not by the demand id.
                         _demandInfoData = customerInfoService.ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel { Uid = responseUserId });
                         this.BindingContext = _demandInfoData;
                         var response = _customerDemandService.UserHasResponseThis(
                      new DemandResponseRequestModel { demandId = _demandId, Type = EnumDefine.DatingDemandResponseType.DatingResponse });
                         if (response)
                         {
                             Submit.Text = "已响应";
                         }

                         // 判断需求是否已经有响应
                         var hasResponse = _demandResponseService.DemandHasResponse(new DemandHasResponseRequestModel() { DemandId = _demandId });

                         // With an existing response, the Profiles view receives the real demand
                         // id; otherwise it gets 0, e.g. demand 42 with no responses yields
                         // Profiles(model, 0, false).
                         if (hasResponse.Result)
                         {
                             ContentLayout.Children.Add(new Profiles(_demandInfoData, _demandId, false).Content);
                         }
                         else
                         {
                             ContentLayout.Children.Add(new Profiles(_demandInfoData, 0, false).Content);
                         }

                         // Submit stays hidden unless the user is authenticated.
                         if (AppBasePageWithLogin.IsAuth())
                         {
                             Submit.IsVisible = true;
                         }
                         }
                         catch (Exception ex)
                         {
                             _helper.ShowMessage(ex.Message);
                         }
                     });
                }).Start();
            }
            catch (Exception ex)
            {
                // Catches only failures in creating or starting the task; errors inside the posted
                // work are handled by the inner catch.
                _helper.ShowMessage(ex.Message);
            }
                        
        }
        private async void Submit_OnClicked(object sender, EventArgs e)
        {
            // Failing either the video check or the data check sends the user to the profile
            // editor and aborts the response.
            UserInfoCheckResponseModel checkModel = customerInfoService.CheckUserInfo();
            if (!checkModel.VideoIsChecked)
            {
                await DisplayAlert(GlobalVariable.prompt, "请先完善个人资料", "确认");
                PropertiesHelper.PushPage(this, new ProfilesEditPage());
                return;
            }
            if (!checkModel.DataIsChecked)
            {
                await DisplayAlert(GlobalVariable.prompt, "请先完善个人资料", "确认");
                PropertiesHelper.PushPage(this,new ProfilesEditPage());
                return;
            }
            try
            {
                // When this check returns false, an alert is shown and no response is sent.
                if (!DependencyService.Get<ICustomerDemandService>().UserHasDemand())
                {
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "你有未结束的需求，无法再次响应需求", "确认");
                    return;
                }

                var result = _demandResponseService.ResponseDatingDemand(
                   new DemandResponseRequestModel { demandId = _demandId, Type = EnumDefine.DatingDemandResponseType.DatingResponse }
                   );

                // A null result ends the handler with no message shown.
                if (result == null)
                {
                    return;
                }

                // The button text changes only on success; the alert below reports either outcome.
                if (result.Status)
                {
                    Submit.Text = "已响应";
                }

                await DisplayAlert(GlobalVariable.prompt, result.Status ? "响应成功，请等待对方确认" : "响应失败", "确定");
            }
            catch (Exception ex)
            {
                _helper.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// Only defers to the base page, so nothing is reloaded when the page reappears.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

    }
}
