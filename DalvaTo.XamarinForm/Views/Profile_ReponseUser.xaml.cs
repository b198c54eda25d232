/*
 * Shows the profile of a user who responded to a demand and lets the demand owner choose them. The
 * constructor stores the demand, response and user ids, resolves three services and calls load.
 * load queues the profile fetch onto the main thread and adds a Profiles view. On submit, a
 * logged-in user's demand details are fetched. Formal dating demands go to OrderPay for that
 * response, while other types confirm the response through the friendship order call and then pop
 * the page.
 */
using System;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using ICustomerDemandService = DalvaTo.XamarinForm.Services.ICustomerDemandService;
using ICustomerInfoService = DalvaTo.XamarinForm.Services.ICustomerInfoService;
using IDemandResponseService = DalvaTo.XamarinForm.Services.IDemandResponseService;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Profile_ReponseUser : AppBasePage
    {
        /// <summary>
        /// These ids are set once in the constructor and read by both load and Submit_OnClicked.
        /// </summary>
        private readonly int _demandId = 0;
        private readonly int _responseId = 0;
        private readonly int _responseUserId = 0;
        private readonly ICustomerInfoService customerInfoService;
        private readonly IDemandResponseService demandResponseService;
        private readonly ICustomerDemandService customerDemandService;
        private CustomerPersonalInfoResponseModel 
            _responseInfoData = new CustomerPersonalInfoResponseModel();

        public Profile_ReponseUser(int demandId, int responseId, int responseUserId)
        {
            InitializeComponent();

            customerInfoService = DependencyService.Get<ICustomerInfoService>();
            customerDemandService = DependencyService.Get<ICustomerDemandService>();
            demandResponseService = DependencyService.Get<IDemandResponseService>();

            _demandId = demandId;
            _responseId = responseId;
            _responseUserId = responseUserId;
            BindingContext = _responseInfoData;

            // load runs from the constructor rather than OnAppearing, so the profile is fetched
            // once per page instance and ContentLayout never needs clearing.
            load();
        }

        private void load()
        {
            try
            {
                // The task only queues work onto the main thread, so the outer try covers just
                // creating and starting it. The callback catches its own exceptions.
                System.Threading.Tasks.Task t = new System.Threading.Tasks.Task(() =>
                 {
                     Device.BeginInvokeOnMainThread(() =>
                     {
                       try
                       {
                         // The service call runs on the UI thread inside the queued callback.
                         _responseInfoData =
                             customerInfoService.ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel()
                             { Uid = _responseUserId });

                         BindingContext = _responseInfoData;
                         Profiles profiles = new Profiles(_responseInfoData, _demandId, true);
                         profiles._waring.IsVisible = true;
                         ContentLayout.Children.Add(profiles.Content);
                         // The button text and visibility are set only after the profile has
                         // loaded.
                         Submit.Text = "我要约";
                         Submit.IsVisible = true;
                       }
                       catch (Exception ex)
                       {
                           _helper.ShowMessage(ex.Message);
                       }
                     });
                 });

                t.Start();
            }
            catch (Exception ex)
            {
                _helper.ShowMessage(ex.Message);
            }
        }

        private async void Submit_OnClicked(object sender, EventArgs e)
        {
            // Checked first so no service call runs for a user who is not logged in.
            if (!AppBasePageWithLogin.IsAuth())
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请登录", "确定");
                PropertiesHelper.PushPage(this, new Login());
                return;
            }
            try
            {
                // Demand details are fetched at click time, so the demand's current DatingType
                // decides which path is taken.
                DatingDemandDetailsReturnModel obj
                    = customerDemandService.DemandDetails(
                        new DatingDemandDetailsRequestModel()
                        {
                            demandId = _demandId
                        });

                //正式订唱可以消费
                if (obj.DatingType == DatingType.Formal)
                {
                    // Formal demands proceed to payment for this response instead of confirming it
                    // directly.
                    PropertiesHelper.PushPage(this,
                          new OrderPay(_demandId, _responseId,
                            FinancialRecordSourceType.Respons));
                    return;
                }

                // For non-formal demands the response is confirmed without payment, and its return
                // value is not checked.
                demandResponseService.FriendShipDemandResponseOrder(
                      new DeleteDemandRequestModel()
                      {
                          ResponseId = _responseId
                      });

                // Success is reported only after the call returns without throwing, and any
                // exception shows its message instead.
                await this.DisplayAlert(GlobalVariable.prompt, "选择成功", "确定");
                PropertiesHelper.PopPage(this);
            }
            catch (Exception ex)
            {
                _helper.ShowMessage(ex.Message);
            }

        }

        /// <summary>
        /// Nothing is loaded here because loading already happened in the constructor.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
