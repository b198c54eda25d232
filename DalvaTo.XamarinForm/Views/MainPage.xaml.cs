/*
 * Main screen that shows either a Baidu map or one of four list views, and switches among the 付费约
 * and 友情约 dating types, a singer mode and a business mode. The constructor builds the list views
 * into a shared container, then LoadPage resolves services, creates the map and wires the tap
 * handlers. RefreshPage fetches main-page info when logged in, rebinds the header button, the
 * unsettled-order badge and the in-progress order panel, then reloads map markers for the current
 * mode. IsList, IsBusiness, IsSinger and yueType are the state that the tap handlers write and the
 * refresh and map/list toggle read. While OrderContainer is visible, the mode and map/list
 * handlers do nothing, and a minute-by-minute loop hides the panel once the order ends.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.BaiduMaps;

namespace DalvaTo.XamarinForm.Views
{
    public partial class MainPage : AppBasePage
    {
        #region 数据

        public CustomerDatingDemanCreatRequestdModel model =
            new CustomerDatingDemanCreatRequestdModel();

        private TapGestureRecognizer btntap = new TapGestureRecognizer();

        private ICustomerInfoService _customerInfoService;
        private IMainPageService _mainPageService;
        private IlocalService _localServce;

        /// <summary>
        /// True while the list container is shown instead of the map. Only BindShowListPage flips
        /// it, and the mode handlers read it to choose between ShowList and a map reload.
        /// </summary>
        private bool IsList;
        /// <summary>
        /// The mode handlers set IsBusiness and IsSinger so that at most one is true. When both are
        /// false the page is in dating mode and yueType picks the type; DoOnButtonClick clears
        /// both.
        /// </summary>
        private bool IsBusiness;

        private bool IsSinger;

        public DatingType yueType;
        /// <summary>
        /// Guards MapUnsettledList_Click so a second tap cannot push a second page. RefreshPage
        /// resets it.
        /// </summary>
        public bool BtnClick = false;

        /// <summary>
        /// Static so the message icon can be reached without a page instance. It stays null until
        /// InitAllElementEvent assigns the page's ChatFrendImg.
        /// </summary>
        public static Image ChatFrendIMG;

        private bool IsBack;

        /// <summary>
        /// RefreshPage replaces this only when the user is logged in. Otherwise the Bind methods
        /// see the default instance or the last fetched info.
        /// </summary>
        private MainPageInfoModel mainPageInfo = new MainPageInfoModel();

        private DemandListPage _demandListPageFF;
        private DemandListPage _demandListPageAA;
        private BusinessInfoListPage _businessInfoListPage;
        private View _businessInfoListPageContent;
        private CustomerRecommendUserListPage _customerRecommendUserListPage;

        private int dataID;

        static bool moved;

        /// <summary>
        /// TapRoadLocation_Tapped recenters the map on this coordinate.
        /// </summary>
        private Coordinate CL;

        public int BackBtnClickCount;

        /// <summary>
        /// Loop flag for OrderContainerTimer. BindServicePersonnel sets it, and the timer clears it
        /// when the order ends.
        /// </summary>
        private bool keepPolling = true;

        /// <summary>
        /// True from the start of an OrderContainerTimer loop until that loop sees the order end.
        /// BindServicePersonnel uses it to avoid starting a second concurrent loop.
        /// </summary>
        private bool orderTimerRunning;

        public StackLayout MapContainer
        {
            get { return mapContainer; }
        }

        public StackLayout Main
        {
            get { return m; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Builds the four list views in a fixed order and adds all of them to listContainer.
        /// LoadPage runs last so that the XAML-named elements from InitializeComponent already
        /// exist.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            _demandListPageFF = new DemandListPage(DatingType.付费约);
            _demandListPageFF.HorizontalOptions = LayoutOptions.FillAndExpand;
            _demandListPageFF.VerticalOptions = LayoutOptions.FillAndExpand;
            listContainer.Children.Add(_demandListPageFF);

            _demandListPageAA = new DemandListPage(DatingType.友情约);
            _demandListPageAA.HorizontalOptions = LayoutOptions.FillAndExpand;
            _demandListPageAA.VerticalOptions = LayoutOptions.FillAndExpand;
            listContainer.Children.Add(_demandListPageAA);

            // Only the business page's Content view is added, because a Xamarin.Forms Page cannot
            // be a child of a layout. The page object is kept in a field alongside it.
            _businessInfoListPage = new BusinessInfoListPage(DalvaTo.XamarinForm.Model.EnumDefine.Page.商家_全部);
            _businessInfoListPageContent = _businessInfoListPage.Content;
            listContainer.Children.Add(_businessInfoListPageContent);

            _customerRecommendUserListPage = new CustomerRecommendUserListPage();
            _customerRecommendUserListPage.HorizontalOptions =
                LayoutOptions.FillAndExpand;
            _customerRecommendUserListPage.VerticalOptions =
                LayoutOptions.FillAndExpand;
            listContainer.Children.Add(_customerRecommendUserListPage);

            LoadPage();
        }

        /// <summary>
        /// Contains no await, so it runs to completion inside the constructor. The services are
        /// resolved before the map and event wiring, and the starting state is the 付费约 type in map
        /// view.
        /// </summary>
        private async void LoadPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            yueType = DatingType.付费约;
            IsList = false;
            // With the integer overload, alpha runs 0 to 255, so 100 gives a partly transparent
            // black backdrop behind the order panel.
            OrderContainer.BackgroundColor = Color.FromRgba(0, 0, 0, 100);

            _mainPageService = DependencyService.Get<IMainPageService>();

            _localServce = DependencyService.Get<IlocalService>();
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitBaiduMap();
            InitAllElementEvent();

            // A non-empty camera flag shows its message once. The flag is cleared first so the
            // message does not repeat on a later load.
            if (!string.IsNullOrEmpty(GlobalVariable.Camera))
            {
                GlobalVariable.Camera = "";
                _helper.ShowMessage("系统内存不足，调用摄像头失败,请清理内存，稍后在试");
            }
        }

        /// <summary>
        /// Each call creates a new Map in the static App.map, replacing any earlier one. The
        /// default center is set before UpUserLocation runs, and Loaded is subscribed before the
        /// map joins the visual tree.
        /// </summary>
        private async void InitBaiduMap()
        {
            App.map = new Map();

            App.map.Center =
                new Coordinate(29.562892, 106.582605);

            UpUserLocation();

            App.map.Loaded += MapLoaded;

            mapContainer.Children.Add(App.map);
        }

        #endregion

        #region 刷新
        /// <summary>
        /// The three order-related elements are hidden first, so they stay hidden when the method
        /// returns early for no network or when the user is not logged in. Any exception is
        /// swallowed and leaves the page partly refreshed.
        /// </summary>
        public void RefreshPage()
        {
            try
            {
                MapUnsettledList.IsVisible = false;
                ButtonUnsettledList.IsVisible = false;
                OrderContainer.IsVisible = false;

                if (!CrossConnectivity.Current.IsConnected)
                {
                    _helper.ShowMessage("网络未连接，请检查你的网络设置");
                    return;
                }

                if (AppBasePageWithLogin.IsAuth())
                {
                    // Fetched before the three Bind calls because all of them read mainPageInfo.
                    mainPageInfo = _mainPageService.GetMainPageInfo();
                }

                BindSubYueBtn();
                BindMapUnsettled();
                BindServicePersonnel();

                // Map markers reload by mode priority: business, then singer, then the dating
                // types, centered on the current map center.
                if (IsBusiness)
                {
                    LoadMapBusiness(App.map.Center);
                }
                else if (IsSinger)
                {
                    LoadMapSinger(App.map.Center);
                }
                else
                {
                    LoadMapP(App.map.Center);
                }

                // Runs after BindServicePersonnel so that the singer and business modes keep
                // subYueBtn hidden even if that method showed it.
                if ((IsBusiness) || (IsSinger))
                {
                    subYueBtn.IsVisible = false;
                }
                // Re-enables the unsettled-list tap after a page push.
                BtnClick = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When not logged in this returns without touching visibility, relying on RefreshPage
        /// having hidden both elements. Example: OrderCount 3 shows both elements with the button
        /// text "3".
        /// </summary>
        private void BindMapUnsettled()
        {
            if (AppBasePageWithLogin.IsAuth() == false)
            {
                return;
            }
            if (mainPageInfo.OrderCount == 0)
            {
                MapUnsettledList.IsVisible = false;
                ButtonUnsettledList.IsVisible = false;
                return;
            }

            MapUnsettledList.IsVisible = true;
            ButtonUnsettledList.IsVisible = true;
            var count = mainPageInfo.OrderCount.ToString();
            ButtonUnsettledList.Text = count;
        }

        /// <summary>
        /// The first tap sets BtnClick and pushes the list page. Later taps are ignored until
        /// RefreshPage clears the flag.
        /// </summary>
        private async void MapUnsettledList_Click()
        {
            if (BtnClick == true)
            {
                return;
            }

            BtnClick = true;
            PropertiesHelper.PushPage(this, new UnsettledPersonnelList());

        }

        /// <summary>
        /// The user type goes into CommandParameter along with the button text. The response-count
        /// badge appears only for 普通用户 with a positive ResponseUserNumber while in dating mode.
        /// </summary>
        private void BindSubYueBtn()
        {
            if (AppBasePageWithLogin.IsAuth())
            {
                dataID = mainPageInfo.UserType.dataID;
                switch (mainPageInfo.UserType.Type)
                {
                    case UserTypeStatus.普通用户:
                        subYueBtn.Text = "我的约唱";
                        subYueBtn.CommandParameter = UserTypeStatus.普通用户;
                        if (mainPageInfo.UserType.ResponseUserNumber > 0)
                        {
                            if ((IsBusiness == false) && (IsSinger == false))
                            {
                                // Example: a ResponseUserNumber of 2 with both mode flags false
                                // sets the label to "2". Appending "" turns the number into a
                                // string.
                                numLabel.Text = mainPageInfo.UserType.ResponseUserNumber + "";
                                numStack.IsVisible = true;
                            }
                            else
                            {
                                numStack.IsVisible = false;
                            }
                        }
                        else
                        {
                            numStack.IsVisible = false;
                        }
                        break;
                    case UserTypeStatus.服务员:
                        subYueBtn.Text = "我的约唱";
                        subYueBtn.CommandParameter = UserTypeStatus.服务员;
                        numStack.IsVisible = false;
                        break;
                    case UserTypeStatus.商家:
                        subYueBtn.Text = "我的约唱";
                        subYueBtn.CommandParameter = UserTypeStatus.商家;
                        numStack.IsVisible = false;
                        break;
                    case UserTypeStatus.主唱:
                        subYueBtn.Text = "我的约唱";
                        subYueBtn.CommandParameter = UserTypeStatus.主唱;
                        numStack.IsVisible = false;
                        break;
                    default:
                        subYueBtn.Text = "发布邀约";
                        subYueBtn.CommandParameter = UserTypeStatus.未登录;
                        numStack.IsVisible = false;
                        break;
                }
            }
            else
            {
                subYueBtn.CommandParameter = UserTypeStatus.未登录;
                subYueBtn.Text = "发布邀约";
                numStack.IsVisible = false;
            }
        }

        /// <summary>
        /// Shows the order panel only when the returned order's UserID equals its
        /// ResponseCustomerUserID and its status is 派单中. A null order shows subYueBtn and hides the
        /// panel. Any other order leaves the panel hidden from RefreshPage and leaves subYueBtn
        /// unchanged.
        /// </summary>
        private void BindServicePersonnel()
        {
            try
            {
                if (AppBasePageWithLogin.IsAuth())
                {
                    if (mainPageInfo.ServantOrderSelecReturnt != null)
                    {
                        if (mainPageInfo.ServantOrderSelecReturnt.UserID == mainPageInfo.ServantOrderSelecReturnt.ResponseCustomerUserID)
                        {
                            if (mainPageInfo.ServantOrderSelecReturnt.OrderRecordStatus == OrderRecordStatu.派单中)
                            {
                                subYueBtn.IsVisible = false;
                                OrderContainer.IsVisible = true;
                                // Clearing first keeps the panel to one ServicePersonnelEndPage
                                // across repeated refreshes. The new page receives the panel and
                                // subYueBtn themselves, plus the order and demand IDs.
                                OrderContainer.Children.Clear();
                                OrderContainer.Children.Add(new ServicePersonnelEndPage(OrderContainer, subYueBtn, mainPageInfo.ServantOrderSelecReturnt.ID, mainPageInfo.ServantOrderSelecReturnt.DemandID).Content);
                                // Setting the flag before the running check keeps an existing loop
                                // going instead of starting a second one.
                                keepPolling = true;
                                if (!orderTimerRunning)
                                    OrderContainerTimer();

                            }
                        }
                    }
                    else
                    {
                        subYueBtn.IsVisible = true;
                        OrderContainer.IsVisible = false;
                    }
                }
            }
            catch (Exception e)
            {

            }
        }


        /// <summary>
        /// async void with no caller awaiting it, so it runs in the background on the UI context.
        /// </summary>
        private async void OrderContainerTimer()
        {
            orderTimerRunning = true;
            while (keepPolling)
            {
                // Checks once a minute while the loop flag stays set. The loop also ends when the
                // flag is cleared, and BindServicePersonnel sets it again before starting a new
                // loop. BindServicePersonnel starts a new loop only when no earlier loop is still
                // running.
                await Task.Delay(60000);
                // The server is queried only while the panel is visible. If RefreshPage has hidden
                // the panel, the loop keeps waiting without querying.
                if (OrderContainer.IsVisible)
                {
                    try
                    {
                    var request = new ServantOrderSelectModel();
                    request.UserName = "";
                    // Only the first returned order is checked. An empty result gives null and
                    // changes nothing.
                    var order = Xamarin.Forms.DependencyService.Get<ICustomerDemandService>().ServantOrderSelect(request).FirstOrDefault();
                    if (order != null)
                    {
                        if (order.UserID == order.ResponseCustomerUserID)
                        {
                            // A 已取消 or 服务结束 order restores subYueBtn and hides the panel. Both
                            // flags are cleared, so the loop exits after this pass and the next
                            // BindServicePersonnel can start a fresh one.
                            if (order.OrderRecordStatus == OrderRecordStatu.已取消 || order.OrderRecordStatus == OrderRecordStatu.服务结束)
                            {
                                subYueBtn.IsVisible = true;
                                OrderContainer.IsVisible = false;
                                keepPolling = false;
                                orderTimerRunning = false;
                            }
                        }
                    }
                    }
                    catch (Exception)
                    {
                    }
                    
                }
            }
            
        }

        /// <summary>
        /// Attaches one tap recognizer per element. The two unsettled-order elements go through
        /// commands to the same click handler, so the BtnClick guard covers both.
        /// </summary>
        private async void InitAllElementEvent()
        {
            var btnsq = new TapGestureRecognizer();
            btnsq.Tapped += TapPayYue_Tapped;
            PayYue.GestureRecognizers.Add(btnsq);

            TapGestureRecognizer friendYue = new TapGestureRecognizer();
            friendYue.Tapped += TapFriendYue_Tapped;
            FriendYue.GestureRecognizers.Add(friendYue);

            TapGestureRecognizer singer = new TapGestureRecognizer();
            singer.Tapped += TapSinger_Tapped;
            Singer.GestureRecognizers.Add(singer);

            TapGestureRecognizer business = new TapGestureRecognizer();
            business.Tapped += TapBusiness_Tapped;
            Business.GestureRecognizers.Add(business);

            TapGestureRecognizer mapAndListPageTap =
                new TapGestureRecognizer();
            mapAndListPageTap.Tapped += MapAndListPage_Tapped;
            MapAndList.GestureRecognizers.Add(mapAndListPageTap);

            TapGestureRecognizer chatFrend = new TapGestureRecognizer();
            // The static reference is assigned before its Source is set, so any holder of
            // ChatFrendIMG sees the same image element.
            ChatFrendIMG = ChatFrendImg;
            ChatFrendIMG.Source = ImageSource.FromFile("messageoldbtn.png");

            chatFrend.Tapped += ChatFrend_Tap;
            ChatFrend.GestureRecognizers.Add(chatFrend);

            TapGestureRecognizer userInfoTap = new TapGestureRecognizer();
            userInfoTap.Tapped += UserInfoTapped_Tapped;
            btnShowUserInfo.GestureRecognizers.Add(userInfoTap);

            TapGestureRecognizer roadLocation = new TapGestureRecognizer();
            roadLocation.Tapped += TapRoadLocation_Tapped;
            RoadLocation.GestureRecognizers.Add(roadLocation);



            MapUnsettledList.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) => MapUnsettledList_Click()),
                CommandParameter = MapUnsettledList
            });

            ButtonUnsettledList.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) => MapUnsettledList_Click()),
                CommandParameter = ButtonUnsettledList
            });


            
        }

        /// <summary>
        /// Clears the static moved flag and recenters on CL at zoom level 16.
        /// </summary>
        private  void TapRoadLocation_Tapped(object sender, EventArgs e)
        {
            moved = false;

            Task.Delay(500);
            App.map.Center = CL;
            // Falls back to the default center when either coordinate is zero or negative, for
            // example while CL is still an unset (0, 0) coordinate.
            if (App.map.Center.Latitude <= 0 || App.map.Center.Longitude <= 0)
            {
                App.map.Center = new Coordinate(29.562892, 106.582605);
            }

            App.map.ZoomLevel = 16;
        }

        /// <summary>
        /// When the user is not logged in, shows a prompt and pushes the login page. Otherwise each
        /// tap toggles the master-detail side menu. Errors are shown as an alert instead of being
        /// thrown.
        /// </summary>
        private async void UserInfoTapped_Tapped(object sender, EventArgs e)
        {
            try
            {
                if (!AppBasePageWithLogin.IsAuth())
                {
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请登录", "确认");
                    PropertiesHelper.PushPage(this, new Login());
                    return;
                }
                App.masterDetailPage.IsPresented = !App.masterDetailPage.IsPresented;
            }
            catch (Exception exc)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, exc.Message, "确认");
            }
        }

        /// <summary>
        /// Blocked while the order panel is visible, the same as the mode handlers.
        /// </summary>
        private void MapAndListPage_Tapped(object sender, EventArgs e)
        {
            if (OrderContainer.IsVisible)
                return;
            BindShowListPage();
        }

        /// <summary>
        /// Toggles between map and list using IsList. Going to the map reloads markers for the
        /// current mode. Going to the list hides the locations and RoadLocation controls, because
        /// they only act on the map.
        /// </summary>
        private void BindShowListPage()
        {
            if (IsList)
            {
                mapContainer.IsVisible = true;
                listContainer.IsVisible = false;
                MapAndList.Source = ImageSource.FromFile("maptolist.png");
                locations.IsVisible = true;
                RoadLocation.IsVisible = true;
                IsList = false;
                if (IsBusiness)
                {
                    LoadMapBusiness(App.map.Center);
                }
                else if (IsSinger)
                {
                    LoadMapSinger(App.map.Center);
                }
                else
                {
                    LoadMapP(App.map.Center);
                }


            }
            else
            {
                MapAndList.Source = ImageSource.FromFile("maptomap.png");
                IsList = true;
                mapContainer.IsVisible = false;
                listContainer.IsVisible = true;
                locations.IsVisible = false;
                RoadLocation.IsVisible = false;
                if (IsBusiness)
                {
                    ShowList(ListType.商家);
                }
                else if (IsSinger)
                {
                    ShowList(ListType.歌手榜);
                }
                else
                {
                    // Only the two listed DatingType values choose a list. Any other value changes
                    // the icon and containers but shows no list.
                    switch (yueType)
                    {
                        case DatingType.付费约:
                            ShowList(ListType.付费约);
                            break;
                        case DatingType.友情约:
                            ShowList(ListType.友情约);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Records the dating type before DoOnButtonClick, so a later BindShowListPage picks the
        /// matching list.
        /// </summary>
        private void TapPayYue_Tapped(object sender, EventArgs e)
        {

            if (OrderContainer.IsVisible)
                return;
            yueType = DatingType.付费约;
            DoOnButtonClick(yueType);
        }

        private void TapFriendYue_Tapped(object sender, EventArgs e)
        {
            if (OrderContainer.IsVisible)
                return;
            yueType = DatingType.友情约;
            DoOnButtonClick(yueType);
        }

        /// <summary>
        /// Each mode has a w and an r element, and exactly one of each pair is shown. The selected
        /// mode shows its r element while the others show w. Hiding subYueBtn and the badge also
        /// takes the singer mode out of ordering.
        /// </summary>
        private void TapSinger_Tapped(object sender, EventArgs e)
        {
            if (OrderContainer.IsVisible)
                return;
            IsBusiness = false;
            IsSinger = true;
            subYueBtn.IsVisible = false;
            numStack.IsVisible = false;
            Friendbtnw.IsVisible = true;
            Friendbtnr.IsVisible = false;
            Singerbtnw.IsVisible = false;
            Singerbtnr.IsVisible = true;
            FFbtnw.IsVisible = true;
            FFbtnr.IsVisible = false;
            YYSJw.IsVisible = true;
            YYSJr.IsVisible = false;
            if (IsList)
            {
                ShowList(ListType.歌手榜);
            }
            else
            {
                LoadMapSinger(App.map.Center);
            }
        }

        /// <summary>
        /// Same as the singer handler, but it selects the business mode, showing YYSJr and the
        /// business list or map markers.
        /// </summary>
        private void TapBusiness_Tapped(object sender, EventArgs e)
        {
            if (OrderContainer.IsVisible)
                return;
            IsBusiness = true;
            IsSinger = false;
            subYueBtn.IsVisible = false;
            numStack.IsVisible = false;
            Friendbtnw.IsVisible = true;
            Friendbtnr.IsVisible = false;
            Singerbtnw.IsVisible = true;
            Singerbtnr.IsVisible = false;
            FFbtnw.IsVisible = true;
            FFbtnr.IsVisible = false;
            YYSJw.IsVisible = false;
            YYSJr.IsVisible = true;
            if (IsList)
            {
                ShowList(ListType.商家);
            }
            else
            {
                LoadMapBusiness(App.map.Center);
            }
        }
        #endregion

        #region 基本函数

        /// <summary>
        ///     点击显示
        /// </summary>
        /// <param name="datingType"></param>
        private void DoOnButtonClick(DatingType datingType)
        {
            // Returns to dating mode by clearing both mode flags and showing subYueBtn.
            // SetButtonColor and SetContentToShow then run with the chosen type, and any exception
            // is shown as a message.
            try
            {
                //清空当前显示模式  
                IsBusiness = false;
                IsSinger = false;
                subYueBtn.IsVisible = true;
                if ((!string.IsNullOrEmpty(App.Token)) && (mainPageInfo != null))
                {
                    // The null-conditional makes a missing UserType compare as false. The badge is
                    // only ever shown here, never hidden, so it otherwise keeps its earlier state.
                    if (mainPageInfo.UserType?.ResponseUserNumber > 0)
                    {
                        numStack.IsVisible = true;
                    }
                }
                SetButtonColor(datingType);
                SetContentToShow(datingType);
            }
            catch (Exception e)
            {
                _helper.ShowMessage(e.Message);
            }
        }
    }
    #endregion
}
