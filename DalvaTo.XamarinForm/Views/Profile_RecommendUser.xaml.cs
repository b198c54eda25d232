/*
 * Shows another user's profile and lets the signed-in user invite them to sing. Each time the page
 * appears, Init creates a demand with a UID of 0 and keeps its Id in _demandId. It then fetches
 * the profile for _responseUserId, rebuilds ContentLayout with a Profiles view, and hides the
 * submit button and warning when the profile's token matches the current user's. Submit_OnClicked
 * requires login and rejects users whose main-page type is friendship or singer. It then either
 * routes to demand publishing when _demandId is 0, or posts a recommended response and opens
 * OrderPay with the returned response id.
 */
using System;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Plugin.Connectivity;
using Xamarin.Forms;
using ICustomerInfoService = DalvaTo.XamarinForm.Services.ICustomerInfoService;
using ILocalService = DalvaTo.XamarinForm.Services.IlocalService;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Profile_RecommendUser : AppBasePage
    {
        /// <summary>
        /// The service is resolved before InitializeComponent, and no data is loaded here because
        /// OnAppearing calls Init. BindingContext starts as an empty model so bindings have a
        /// target until Init replaces it.
        /// </summary>
        public Profile_RecommendUser(
            int responseUserId, int demandid = 0)
        {
            customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitializeComponent();

            _demandId = demandid;
            _responseUserId = responseUserId;

            BindingContext = _responseInfoData;
        }

        /// <summary>
        /// Holds the constructor value only until Init overwrites it with the Id of the demand it
        /// creates. Submit_OnClicked treats 0 as no published demand.
        /// </summary>
        private int _demandId = 0;
        private int _responseUserId = 0;
        private readonly ICustomerInfoService customerInfoService;
        private CustomerPersonalInfoResponseModel _userInfoData = null;
        /// <summary>
        /// Replaced wholesale by Init. Submit_OnClicked later reads its Price and the binding
        /// context points at it.
        /// </summary>
        private CustomerPersonalInfoResponseModel 
            _responseInfoData = new CustomerPersonalInfoResponseModel();

        private void Init()
        {
            // The task only queues work back onto the main thread, so the service calls and UI
            // updates below all run on the UI thread. The outer try only covers queuing, so the
            // main-thread callback catches its own exceptions.
            System.Threading.Tasks.Task t = new System.Threading.Tasks.Task(() =>
            {
                try
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                        //添加一个 假的需求
                        UIDModel datas = new UIDModel();
                        datas.UID = 0;


                        IDemandResponseService demandResponseService
                            = DependencyService.Get<IDemandResponseService>();

                        CustomerDatingCreateResponseModel obj
                            = demandResponseService.NewCustomerDatingDemand(datas);
                        // This Id is what Submit_OnClicked later sends as demandId, and a 0 here
                        // sends the user to demand publishing instead.
                        _demandId = obj.Id;
                        _responseInfoData =
                            customerInfoService.ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel()
                            { Uid = _responseUserId });

                        // Must be reassigned because the field now refers to a new object, while
                        // the old binding still points at the previous model.
                        BindingContext = _responseInfoData;
                        // Clearing first keeps repeated appearances from stacking several profile
                        // views.
                        ContentLayout.Children.Clear();
                        Profiles profiles = 
                            new Profiles(_responseInfoData, _demandId,true);
                        profiles._waring.IsVisible = true;
                        ContentLayout.Children.Add(profiles.Content);
                        // Shown by default, then hidden below when the viewed profile turns out to
                        // be the user's own.
                        Submit.IsVisible = true;

                        // With no in-memory token, the comparison falls back to the token of the
                        // locally stored user.
                        if (string.IsNullOrEmpty(App.Token))
                        {
                            ILocalService iLocalService =
                                DependencyService.Get<ILocalService>();

                            var loginUser = iLocalService.GetLocalUser();

                            // Matching tokens mean the profile belongs to the current user, so
                            // inviting and the warning are hidden.
                            if (loginUser.Token == _responseInfoData.Token)
                            {
                                Submit.IsVisible = false;
                                profiles._waring.IsVisible = false;
                            }
                        }
                        else
                        {
                            if(App.Token==_responseInfoData.Token)
                            {
                                Submit.IsVisible = false;
                                profiles._waring.IsVisible = false;
                            }
                        }
                        }
                        catch (Exception ex)
                        {
                            _helper.ShowMessage(ex.Message);
                        }
                    });
                }
                catch (Exception ex)
                {
                    _helper.ShowMessage(ex.Message);
                }
            });
            t.Start();
        }

        private async void Submit_OnClicked(object sender, EventArgs e)
        {
            // Checked first so that none of the service calls below run for a user who is not
            // logged in.
            if (!AppBasePageWithLogin.IsAuth())
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请登录", "确定");
                PropertiesHelper.PushPage(this, new Login());
                return;
            }
            try
            {
                IMainPageService mainPageService
                    = DependencyService.Get<IMainPageService>();

                MainPageInfoModel infoModel = mainPageService.GetMainPageInfo();

                // According to the alert, these two types mean the user has already responded to
                // another demand, so the invitation stops here.
                if (infoModel.UserType.Type == UserTypeStatus.fridenShip ||
                     infoModel.UserType.Type == UserTypeStatus.singer)
                {
                    await this.DisplayAlert(GlobalVariable.prompt,
                       "当前您已响应其他用户需求，无法邀约该歌手", "确定");
                    return;
                }

                // The confirmation is shown through App.mainPage rather than this page.
                bool ok = await App.mainPage.DisplayAlert(GlobalVariable.prompt,
                       "您确定要邀约该歌手吗？", "确定", "取消");

                if (ok)
                {
                    //需求为空
                    if (_demandId == 0)
                    {
                        // No demand exists, so the user is offered the chance to publish a formal
                        // one first.
                        bool userok = await App.mainPage.DisplayAlert(GlobalVariable.prompt,
                            "您暂未发布需求，请先发布一个约唱需求", "确定", "取消");

                        if (userok)
                        {
                            // Login is checked again and connectivity is required, and either
                            // failure shows the network message.
                            if (AppBasePageWithLogin.IsAuth() && CrossConnectivity.Current.IsConnected)
                            {
                                // The recommended user id is stored under _RecommendUserID, and
                                // the price under _Price with null becoming 0.00, before
                                // DemandPublish_NewPage is pushed.
                                PropertiesHelper.Set("_RecommendUserID",
                                        _responseUserId);

                                PropertiesHelper.Set("_Price",
                                     _responseInfoData.Price ?? 0.00M);

                                PropertiesHelper.PushPage(this,
                                    new DemandPublish_NewPage(DatingType.Formal));
                            }
                            else
                            {
                                _helper.ShowMessage("网络未连接，请检查你的网络设置");
                            }
                        }

                        return;
                    }


                    IDemandResponseService demandResponseService
                        = DependencyService.Get<IDemandResponseService>();

                    DemandResponseReturnModel obj
                        = demandResponseService.RecommendedResponseDemond(
                            new RecommendedResponseDemondModel()
                            {
                                demandId = _demandId,
                                ResponseUserId = _responseUserId,
                                Type = DatingDemandResponseType.Recommend
                            });

                    // On success, the demand id and the response id returned by the service go to
                    // OrderPay as a response-sourced payment.
                    if (obj.Status)
                    {
                        PropertiesHelper.PushPage(this,
                            new OrderPay(_demandId, obj.ResponsId,
                                        FinancialRecordSourceType.Respons));
                    }
                    else
                    {
                        await this.DisplayAlert(GlobalVariable.prompt, "邀请失败", "确定");
                    }
                }
            }
            catch (Exception)
            {
            }
                
        }

        /// <summary>
        /// Init runs on every appearance, so returning to the page creates another demand and
        /// reloads the profile.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Init();
        }
    }
}
