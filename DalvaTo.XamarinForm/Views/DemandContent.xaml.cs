/*
 * Shows the details of one dating demand and lets a logged-in user respond to it. The constructor
 * resolves three services through DependencyService, builds a request model from the demand id,
 * binds an empty details object, then calls LoadData. LoadData fetches the details, fills in
 * display defaults, rebinds the page and only then attaches the head-picture tap handler, so that
 * handler always sees the loaded data. The tap handler and the response button both require login;
 * the button also passes profile and demand checks before EndResponsCreatDatingOrderResponseModel
 * sends the response.
 */
using System;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class DemandContent:AppBasePage
    {
        /// <summary>
        /// Demand being shown; used for the responded check and passed to the profile page.
        /// </summary>
        private int _demandId;

        /// <summary>
        /// Filled from the loaded DemandUserId; the tap handler that reads it is attached only
        /// after this assignment.
        /// </summary>
        private int _userId;

        private readonly ICustomerDemandService userInfoService;

        private readonly IDemandResponseService demandResponseService;
        private readonly ICustomerInfoService customerInfoService;
        /// <summary>
        /// Built once in the constructor and reused by LoadData and by the response request.
        /// </summary>
        DatingDemandDetailsRequestModel model;
        /// <summary>
        /// Starts empty so the bindings have an object before loading; LoadData replaces it with a
        /// new instance.
        /// </summary>
        DatingDemandDetailsReturnModel data=new DatingDemandDetailsReturnModel();

        public DemandContent(int demandId)
        {
            _demandId = demandId;

            userInfoService = DependencyService.Get<ICustomerDemandService>();
            demandResponseService = DependencyService.Get<IDemandResponseService>();
            customerInfoService = DependencyService.Get<ICustomerInfoService>();

             model = new DatingDemandDetailsRequestModel
            {
                demandId = demandId
            };

            InitializeComponent();
            // Binds the empty placeholder so the page can render before the details arrive.
            BindingContext = data;

            LoadData();
        }

        /// <summary>
        /// The Task only queues work onto the main thread, so the service calls run on the UI
        /// thread. Errors inside that work are caught by the inner catch; the outer catch covers
        /// only creating and starting the task.
        /// </summary>
        void LoadData ()
        {
           
            try
            {
                Task t = new Task(() =>
                {
                    Device.BeginInvokeOnMainThread(() => {
                                      try
                                      {
                                        // Assigns a new object to the field, which is why
                                        // BindingContext is set again below.
                                        data = userInfoService.DemandDetails(model);
                                        // An empty or "0" income is replaced by a fixed
                                        // placeholder text.
                                        if (string.IsNullOrEmpty(data.Income) || data.Income.Equals("0"))
                                        {
                                            data.Income = "收入未知";
                                        }
                                        // A height such as "175" becomes "175cm"; an empty or "0"
                                        // height becomes an empty string.
                                        if (string.IsNullOrEmpty(data.height) || data.height.Equals("0"))
                                        {
                                            data.height = "";
                                        }
                                        else
                                        {
                                            data.height = data.height + "cm";
                                        }
                        
                                        // Appends a label, so each run of this block adds one more
                                        // child to the stack.
                                        NameSexAgeStack.Children.Add(Helper.GetSexAgeLabel(data.DemandSex, data.DemandAge));
                        
                                         _userId = data.DemandUserId;
                        
                                        // Price stays visible only for the default DatingType
                                        // value.
                                        if (data.DatingType != default(DatingType))
                                        {
                                            this.Price.IsVisible = false;
                                        }
                        
                                        // Runs before rebinding so the bound labels show the
                                        // filled-in defaults.
                                        initDataConditionString();
                        
                                        BindingContext = data;
                                        // Each call adds one more recognizer to HeadPic.
                                        AddTapToImg();
                        
                                        // Without a token, the already-responded check is skipped.
                                        if (!string.IsNullOrEmpty(App.Token))
                                        {
                                            if (userInfoService.UserHasResponseThis(new DemandResponseRequestModel()
                                            {
                                                demandId = _demandId,
                                                Type = DatingDemandResponseType.Allow
                                            }))
                                            {
                                                this.Button_GoYue.Text = "已响应";
                                            }
                        
                                        }
                        
                                        // Reached only if no earlier step in this block threw.
                                        this.Button_GoYue.IsVisible = true;
                                      }
                                      catch (Exception ex)
                                      {
                                          _helper.ShowMessage(ex.Message);
                                      }
                    });
                });
                t.Start();
            }
            catch (Exception e)
            {
                _helper.ShowMessage(e.Message);
            }
        }

        /// <summary>
        /// Replaces each empty condition field with the same placeholder text so its bound label is
        /// not blank.
        /// </summary>
        void initDataConditionString()
        {
            if (string.IsNullOrEmpty(data.conditionHeight))
            {
                data.conditionHeight = "不限";
            }
            if (string.IsNullOrEmpty(data.ConditionAge))
            {
                data.ConditionAge = "不限";
            }
            if (string.IsNullOrEmpty(data.ConditionJob))
            {
                data.ConditionJob = "不限";
            }
            if (string.IsNullOrEmpty(data.conditionHeight))
            {
                data.conditionHeight = "不限";
            }
            if (string.IsNullOrEmpty(data.ConditionStyle))
            {
                data.ConditionStyle= "不限";
            }
        }

        void AddTapToImg()
        {
        	var tapToShareText = new TapGestureRecognizer();
            tapToShareText.Tapped += TapHeadPic_Tapped;
            HeadPic.GestureRecognizers.Add(tapToShareText);
        }

        /// <summary>
        /// Checks login first, then whether the demand shows personal info, and only then opens the
        /// profile page with the demand and user ids.
        /// </summary>
        private async void TapHeadPic_Tapped(object sender, EventArgs e)
        {
            if (!AppBasePageWithLogin.IsAuth())
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请登录", "确认");
                PropertiesHelper.PushPage(this, new Login());
                return;
            }

            if (!data.isPubPersnolInfo)
            {
                await this.DisplayAlert(GlobalVariable.prompt, "该需求为匿名发布，无法查看个人信息", "确认");
                return;
            }

            PropertiesHelper.PushPage(this, new Profile_DemandUser(this._demandId,_userId));
        }

        /// <summary>
        /// Sends an Allow response for the loaded demand. A true Status changes the button text and
        /// shows the success message, a false one shows the failure message, a null result shows
        /// nothing, and an exception's message is shown as an alert.
        /// </summary>
        async Task EndResponsCreatDatingOrderResponseModel()
        {
            try
            {
                var result = demandResponseService.ResponseDatingDemand(new DemandResponseRequestModel()
                {
                    demandId = model.demandId,
                    Type = DatingDemandResponseType.Allow
                });

                if (result != null)
                {
                    if (result.Status)
                    {
                        Button_GoYue.Text = "已响应";
                    }

                    await this.DisplayAlert(GlobalVariable.prompt, result.Status ? "响应成功，请等待对方确认" : "响应失败", "确定");
                }
            }
            catch (Exception e)
            {
                await this.DisplayAlert(GlobalVariable.prompt, e.Message, "确认");
            }
        }

        /// <summary>
        /// Gates run in order: login, video check, data check, demand check; the first that fails
        /// shows an alert and returns without responding.
        /// </summary>
        private async void Button_GoYue_OnClicked(object sender, EventArgs e)
        {
            if (!AppBasePageWithLogin.IsAuth())
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请登录", "确认");
                PropertiesHelper.PushPage(this, new Login());
                return;
            }

            // Fetched once per click and used for both profile checks.
            var checkModel = customerInfoService.CheckUserInfo();
            if (!checkModel.VideoIsChecked)
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请先完善个人资料", "确认");
                PropertiesHelper.PushPage(this, new ProfilesEditPage());
                return;
            }
            if (!checkModel.DataIsChecked)
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请先完善个人资料", "确认");
                PropertiesHelper.PushPage(this, new ProfilesEditPage());
                return;
            }

            if (!userInfoService.UserHasDemand())
            {
                // This alert is shown on App.mainPage rather than on this page.
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "你有未结束的需求，无法再次响应需求", "确认");
                return;
            }
            await this.EndResponsCreatDatingOrderResponseModel();
        }

        /// <summary>
        /// Only calls the base; loading happens once in the constructor, not on each appearance.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
