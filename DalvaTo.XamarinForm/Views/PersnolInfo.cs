/*
 * Runs a side-menu panel of personal details and menu links. The constructor queues Load onto the
 * main thread, and Load wires the taps on the profile area and the QR image. RefreshPage is called
 * from outside the panel. When the user is signed in and online, it fetches the profile on a
 * worker task, then on the main thread runs init, binds the data and opens the navigation gate.
 * Each menu handler refuses to navigate until a refresh has finished or while BtnClick is set.
 * Before pushing a page, it sets BtnClick and closes the master-detail menu, so a second tap is
 * rejected until the next RefreshPage.
 */
using System;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class PersnolInfo 
    {
        /// <summary>
        /// Starts as an empty model so the first binding in Load has a target; RefreshPage replaces
        /// it with the service result and rebinds only UserInfoContent.
        /// </summary>
        private PersonlInfoPageModel data=new PersonlInfoPageModel();
        /// <summary>
        /// Holds the QR image address from the last refresh; while it is empty, tapping the QR
        /// image does nothing.
        /// </summary>
        string _codeImageUrl = "";
        private ICustomerInfoService _customerInfoService;
        /// <summary>
        /// Holds the recommendation status read by init; it stays null until a refresh reaches
        /// init, and Recomend_OnTapped treats null like NotRecomended.
        /// </summary>
        CustomerApplyRecommendedStatusModel result = null;
        /// <summary>
        /// Set only once a refresh has bound its data; while it is false, every gated menu tap
        /// shows the load-failure message instead of navigating.
        /// </summary>
        bool ISRefreshEnd = false;
        /// <summary>
        /// Latch against double navigation: each gated handler sets it before pushing a page, and
        /// RefreshPage clears it.
        /// </summary>
        public bool BtnClick;
        public PersnolInfo()
        {
            this.InitializeComponent();
            // The task body only posts Load to the main thread, so Load runs after the constructor
            // has returned rather than inside it.
            var t = new Task(() => {
                Device.BeginInvokeOnMainThread(() => {
                    Load();
                });
            });
            t.Start();
        }

        private async void Load()
        {
            // RefreshPage calls this service, so Load must have run before a refresh fetches data.
            _customerInfoService= DependencyService.Get<ICustomerInfoService>();
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += MyInfo_OnTapped;
            UserInfoContent.GestureRecognizers.Add(tapGestureRecognizer);
            var tapG = new TapGestureRecognizer();
            tapG.Tapped += QRCodePathTapped_Tapped;
            QRCodePath.GestureRecognizers.Add(tapG);
            // The page-wide binding context keeps this first model; later refreshes rebind only
            // UserInfoContent.
            this.BindingContext = data;
        }

        private async void QRCodePathTapped_Tapped(object sender, EventArgs e)
        {
            try
            {
                // With no QR address from a refresh, the tap is ignored without any message.
                if (!string.IsNullOrEmpty(_codeImageUrl))
                {
                    var r = await DisplayAlert(GlobalVariable.prompt, "邀请朋友成为用户或歌手，共享平台收益佣金", "保存二维码", "取消");
                    if (r)
                    {
                        // The download is handed to the platform IFileDown implementation;
                        // exceptions raised while prompting or starting it show the failure
                        // message below.
                        DependencyService.Get<IFileDown>().downloadBitmap(_codeImageUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                _helper.ShowMessage("二维码下载失败");
            }
        }

        /// <summary>
        /// 查询用户是否是代理商
        /// </summary>
        private void init()
        {
            //查询申请代理商状态和审核状态
            var _customerRecommendService = DependencyService.Get<ICustomerApplyRecommendedService>();
            //0-不是代理商;1-申请中;2-审核通过,可以添加用户,当用户被添加状态自动改为3-审核通知,需支付入会费,状态改为4-需要支付入会费
            result = _customerRecommendService.GetStutaUser(1);
            // A null status leaves Apply and EntryMoney as they were.
            if (result!=null)
            {
                // Only AddUserAlreay hides Apply and shows the entry-fee item; NotRecomended,
                // AddUserReadying and every other status show Apply and hide EntryMoney.
                if (result.RecommendStatus == CustomerRecommendStatus.NotRecomended)
                {
                    Apply.IsVisible = true;
                    EntryMoney.IsVisible = false;
                }
                else if (result.RecommendStatus == CustomerRecommendStatus.AddUserReadying)
                {
                    Apply.IsVisible = true;
                    EntryMoney.IsVisible = false;
                }
                else if (result.RecommendStatus == CustomerRecommendStatus.AddUserAlreay)
                {
                    Apply.IsVisible = false;
                    EntryMoney.IsVisible = true;
                }
                else
                {
                    Apply.IsVisible = true;
                    EntryMoney.IsVisible = false;
                }
            }
        }
        /// <summary>
        /// 我的资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void MyInfo_OnTapped(object sender, EventArgs e)
        {
            //网络监测
            _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
            // The connectivity helper's result is not checked here, so this gate alone decides.
            // For example, before the first refresh binds data ISRefreshEnd is false and the tap
            // is refused; after a push, BtnClick stays true until RefreshPage runs again.
            if (!ISRefreshEnd||BtnClick)
            {
                _helper.ShowMessage("数据载入失败，请检查你的网络设置");
                return;
            }
            // Closes the side menu before pushing the new page onto the main page.
            App.masterDetailPage.IsPresented = false;
            BtnClick = true;
            PropertiesHelper.PushPage(App.mainPage, new ProfilesEditPage());
        }
        /// <summary>
        /// 订单中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OrderCenter_OnTapped(object sender, EventArgs e)
        { //网络监测
            _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
            // Same gate as the profile tap: refused until a refresh finishes or while a previous
            // push is latched.
            if (!ISRefreshEnd || BtnClick)
            {
                _helper.ShowMessage("数据载入失败，请检查你的网络设置");
                return;
            }
            App.masterDetailPage.IsPresented = false;
            BtnClick = true;
            PropertiesHelper.PushPage(App.mainPage, new OrderCenter());
        }

        /// <summary>
        /// 我的账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void MyAccount_OnTapped(object sender, EventArgs e)
        { //网络监测
            _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
            // Same gate and latch as the other menu entries.
            if (!ISRefreshEnd || BtnClick)
            {
                _helper.ShowMessage("数据载入失败，请检查你的网络设置");
                return;
            }
            App.masterDetailPage.IsPresented = false;
            BtnClick = true;
            PropertiesHelper.PushPage(App.mainPage, new MyAccount());
        }

        /// <summary>
        /// 设置页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void AppSetting_OnTapped(object sender, EventArgs e)
        { //网络监测
            _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
            // Same gate and latch as the other menu entries.
            if (!ISRefreshEnd || BtnClick)
            {
                _helper.ShowMessage("数据载入失败，请检查你的网络设置");
                return;
            }
            App.masterDetailPage.IsPresented = false;
            BtnClick = true;
            PropertiesHelper.PushPage(App.mainPage, new AppSetting());
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Exist_OnTapped(object sender, EventArgs e)
        {
            // Removes the stored local user and closes the menu; ISRefreshEnd, BtnClick and data
            // are left unchanged here.
            DependencyService.Get<Services.IlocalService>().RemoveLocalUser();          
            App.masterDetailPage.IsPresented = false;
        }

        public void RefreshPage()
        {
            BtnClick = false;
            // When the user is signed out or offline, nothing is fetched; BtnClick is still
            // cleared, and the earlier data and ISRefreshEnd stay as they were.
            if (Base.AppBasePageWithLogin.IsAuth() && CrossConnectivity.Current.IsConnected)
            {
                var t = new Task(() =>{
                    try
                    {
                        // This blocking call runs on the worker thread; all control updates happen
                        // inside the main-thread callback below.
                        data = _customerInfoService.PersonlInfo();
                        Device.BeginInvokeOnMainThread(() => {
                            try
                            {
                                //初始化代理商信息
                                init();

                                // A missing phone number is passed to GetPhoneView as "0".
                                data.PhoneNum = Helper.GetPhoneView(data.PhoneNum ?? "0"); //用户名， 昵称， 会员账号
                                UserInfoContent.BindingContext = data;
                                QRCodePath.Source = data.QRCodePath ?? "";
                                _codeImageUrl = data.QRCodePath ?? "";
                                // Set before the checks below, so an exception in them still
                                // leaves the menu gates open.
                                ISRefreshEnd = true;

                                // The DataChangeIsCheked element is hidden when the flag is true
                                // and shown when it is false.
                                if (data.DataChangeIsCheked)
                                {
                                    DataChangeIsCheked.IsVisible = false;
                                }
                                else
                                {
                                    DataChangeIsCheked.IsVisible = true;
                                }
                                // The label changes only when an agent id is present; a later
                                // refresh without one does not reset it.
                                if (data.AgentID != null) Agent.Text = "代理商信息";

                            }
                            catch (Exception ex)
                            {
                                _helper.ShowMessage(ex.Message);
                            }
                        });
                    }
                    catch (Exception e)
                    {
                        // Catches failures in the fetch itself and reports them through the helper
                        // from the worker thread.
                        _helper.ShowMessage(e.Message);
                    }
                });
                t.Start();
            }
        }


        /// <summary>
        /// 代理商管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Agent_OnTapped(object sender, EventArgs e)
        {
            // data is only null when the last fetch returned null; in that case IdeaInfoPage is
            // pushed without the network check or the click latch.
            if (data == null)
            {
                PropertiesHelper.PushPage(App.mainPage, new IdeaInfoPage());
                return;
            }
            //网络监测
            _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
            if (!ISRefreshEnd || BtnClick)
            {
                _helper.ShowMessage("数据载入失败，请检查你的网络设置");
                return;
            }
            App.masterDetailPage.IsPresented = false;
            BtnClick = true;
            // With no agent id, the latch is released right after IdeaInfoPage is pushed, so the
            // next tap works without a refresh.
            if (data.AgentID != null)
            {
                PropertiesHelper.PushPage(App.mainPage, new AgentBusinessInfoListPage());
            }
            else
            {
                PropertiesHelper.PushPage(App.mainPage, new IdeaInfoPage());
                BtnClick = false;
            }
        }

        /// <summary>
        /// 推荐用户/接单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Recomend_OnTapped(object sender,EventArgs e)
        {
            //网络监测
            _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
            if (!ISRefreshEnd || BtnClick)
            {
                _helper.ShowMessage("数据载入失败，请检查你的网络设置");
                return;
            }
            App.masterDetailPage.IsPresented = false;
            BtnClick = true;
            // Maps the status to a page: null or NotRecomended opens ApplyRecommendedUsers(false),
            // AddUserReadying opens ApplyRecommendedUsers(true), AddUserAlreay opens
            // ApplyEntryMoney, and any other status opens ApplyRecommendedUsers(false).
            if (result == null || result.RecommendStatus == CustomerRecommendStatus.NotRecomended)
            {
                PropertiesHelper.PushPage(App.mainPage, new DalvaTo.XamarinForm.Views.ApplyRecommendedUsers(false));

            }
            else if (result.RecommendStatus == CustomerRecommendStatus.AddUserReadying)
            {
                PropertiesHelper.PushPage(App.mainPage, new DalvaTo.XamarinForm.Views.ApplyRecommendedUsers(true));
            }
            else if (result.RecommendStatus == CustomerRecommendStatus.AddUserAlreay)
            {
                PropertiesHelper.PushPage(App.mainPage, new DalvaTo.XamarinForm.Views.ApplyEntryMoney());

            }
            else
            {
                PropertiesHelper.PushPage(App.mainPage, new DalvaTo.XamarinForm.Views.ApplyRecommendedUsers(false));
            }
        }
    }
}
