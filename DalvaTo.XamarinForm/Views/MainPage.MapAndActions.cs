/*
 * Drives the main page's map and action buttons: it swaps which of each pair of button views is
 * visible, switches between list views and map pins, fills the Baidu map with pins for dating
 * demands, recommended users or businesses, and routes button and pin taps to other pages after
 * connectivity and login checks. The three map-loading methods share the page fields model, IsBack
 * and yueType with App.map. Each of them posts its work to the main thread, so callers return
 * before any pins appear. LoadOnApperaing sets IsBack so that the next map load keeps the current
 * center. The first location update centers the map and reports the position once, guarded by
 * moved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Plugin.Connectivity;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.BaiduMaps;

using Image = Xamarin.Forms.Image;

namespace DalvaTo.XamarinForm.Views
{
    public partial class MainPage : AppBasePage
    {
        /// <summary>
        /// For each button pair, the w and r views are set to opposite visibility, and only the r
        /// view of the chosen type is shown. For 付费约 FFbtnr shows, and for 友情约 Friendbtnr shows.
        /// Singer and YYSJ stay on their w view in both cases. Any other DatingType value changes
        /// nothing.
        /// </summary>
        private void SetButtonColor(EnumDefine.DatingType datingType)
        {
            // The task only hops to the thread pool and then posts the visibility changes back to
            // the main thread, so the method returns before the buttons change.
            Task task = new Task(() =>
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    switch (datingType)
                    {
                        case EnumDefine.DatingType.付费约:
                            Friendbtnw.IsVisible = true;
                            Friendbtnr.IsVisible = false;
                            Singerbtnw.IsVisible = true;
                            Singerbtnr.IsVisible = false;
                            FFbtnw.IsVisible = false;
                            FFbtnr.IsVisible = true;
                            YYSJw.IsVisible = true;
                            YYSJr.IsVisible = false;
                            break;
                        case EnumDefine.DatingType.友情约:
                            Friendbtnw.IsVisible = false;
                            Friendbtnr.IsVisible = true;
                            Singerbtnw.IsVisible = true;
                            Singerbtnr.IsVisible = false;
                            FFbtnw.IsVisible = true;
                            FFbtnr.IsVisible = false;
                            YYSJw.IsVisible = true;
                            YYSJr.IsVisible = false;
                            break;
                    }
                });
            });
            task.Start();
        }
        private void SetContentToShow(EnumDefine.DatingType datingType)
        {
            // In list mode the dating type picks the matching list. Otherwise demand pins are
            // reloaded around the current map center. LoadMapP searches with the yueType field,
            // not with datingType, so yueType must already hold the new type before the map branch
            // runs.
            if (IsList)
            {
                switch (datingType)
                {
                    case EnumDefine.DatingType.付费约:
                        ShowList(ListType.付费约);
                        break;
                    case EnumDefine.DatingType.友情约:
                        ShowList(ListType.友情约);
                        break;
                }
            }
            else
            {
                //地图场景
                LoadMapP(App.map.Center);
            }
        }

        /// <summary>
        /// Replaces all map pins with demand pins from a search around e, using the page's yueType
        /// as the dating type. The search and the pin building both run inside the posted
        /// main-thread action. Any exception there, from the service call or from image loading, is
        /// shown as a message, and pins added before the failure stay on the map.
        /// </summary>
        public void LoadMapP(Coordinate e)
        {
            Task task = new Task(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // The shared model field is reset on every load.
                        model = new CustomerDatingDemanCreatRequestdModel();
                        App.map.Pins.Clear();
                        List<DemandSercheResponseModel> resultList = DependencyService.Get<ICustomerDemandService>().DemandSerch(
                            new DemandSercheRequestModel()
                            {
                                DatingType = yueType,
                                Latitude = e.Latitude,
                                Longitude = e.Longitude
                            });
                        // IsBack is set by LoadOnApperaing. When it is set, this load leaves the
                        // center where it is and clears the flag. Example: on returning to the
                        // page with IsBack true, the center is unchanged and IsBack becomes false;
                        // the next call then moves the center to e.
                        if (!IsBack)
                        {
                            App.map.Center = e;
                        }
                        else
                        {
                            IsBack = false;
                        }
                        // A null or empty result leaves the map with no pins, since they were
                        // cleared above.
                        if (resultList != null)
                        {

                            if (resultList.Any())
                            {
                                foreach (DemandSercheResponseModel item in resultList)
                                {
                                    // Each pin starts with the embedded default marker image. A
                                    // non-empty HeadImage replaces it with image bytes fetched
                                    // through _localServce. A failure while fetching is caught
                                    // only by the outer catch, which ends the loop.
                                    var localImg = XImage.FromStream(
                                        typeof(MainPage)
                                        .GetTypeInfo()
                                        .Assembly
                                        .GetManifestResourceStream("DalvaTo.XamarinForm.Image.yuered.png")
                                    );

                                    if (!string.IsNullOrEmpty(item.HeadImage))
                                    {
                                        localImg = XImage.FromStream(new System.IO.MemoryStream(_localServce.GetUrlImagesource(item.HeadImage)));
                                    }

                                    #region


                                    // Tag carries the demand id. Entity_Clicked unboxes it with an
                                    // int cast, so the id must be boxed as an int.
                                    var entity = new Pin
                                    {
                                        Animate = false,
                                        Coordinate = new Coordinate(item.Latitude, item.Longitude),
                                        Draggable = false,
                                        Enabled3D = false,
                                        Title = item.Address,
                                        Image = localImg,
                                        Tag = item.Id
                                    };

                                    entity.Clicked += new EventHandler<EventArgs>(Entity_Clicked);

                                    #endregion
                                    App.map.Pins.Add(entity);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _helper.ShowMessage(ex.Message);
                    }

                });
            });
            task.Start();
        }
        /// <summary>
        /// Follows the same flow as LoadMapP but for recommended users. The request carries only
        /// the coordinate, and the paged result holds its items in Result. Tapping a pin goes to
        /// Singer_Clicked. These pins animate, use 3D and have an empty title.
        /// </summary>
        public void LoadMapSinger(Coordinate e)
        {
            Task task = new Task(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        model = new CustomerDatingDemanCreatRequestdModel();
                        App.map.Pins.Clear();
                        SplitPageResult<CustomerRecommendUserResponseModel> resultList = DependencyService
                            .Get<ICustomerRecommendUserService>().GetRecommendUser(
                                new CustomerRecommendUserRequestModel
                                {
                                    Latitude = e.Latitude,
                                    Longitude = e.Longitude
                                });
                        if (!IsBack)
                        {
                            App.map.Center = e;
                        }
                        else
                        {
                            IsBack = false;
                        }
                        // Only Result is null-checked. A null resultList throws here and is
                        // reported through the catch below.
                        if (resultList.Result != null)
                        {
                            if (resultList.Result.Any())
                            {
                                foreach (CustomerRecommendUserResponseModel item in resultList.Result)
                                {
                                    var localImg =
                                        XImage.FromStream(
                                            typeof(MainPage)
                                                .GetTypeInfo()
                                                .Assembly
                                                .GetManifestResourceStream("DalvaTo.XamarinForm.Image.yuered.png")
                                        );
                                    if (!string.IsNullOrEmpty(item.HeadCircleImg))
                                    {
                                        // Unlike LoadMapP, an image fetch failure is caught per
                                        // item and falls back to the default marker. One bad
                                        // HeadCircleImg therefore does not stop the remaining
                                        // pins.
                                        try
                                        {
                                            localImg =
                                                XImage.FromStream(new System.IO.MemoryStream(_localServce.GetUrlImagesource(item.HeadCircleImg)));
                                        }
                                        catch (Exception)
                                        {
                                            localImg =
                                                XImage.FromStream(
                                                    typeof(MainPage)
                                                        .GetTypeInfo()
                                                        .Assembly
                                                        .GetManifestResourceStream("DalvaTo.XamarinForm.Image.yuered.png")
                                                );
                                        }
                                    }

                                    #region

                                    var entity = new Pin
                                    {
                                        Animate = true,
                                        Coordinate = new Coordinate(item.Latitude, item.Longitude),
                                        Draggable = false,
                                        Enabled3D = true,
                                        Image = localImg,
                                        Tag = item.ID,
                                        Title = ""
                                    };

                                    entity.Clicked += new EventHandler<EventArgs>(Singer_Clicked);

                                    #endregion
                                    App.map.Pins.Add(entity);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _helper.ShowMessage(ex.Message);
                    }

                });
            });
            task.Start();
        }
        /// <summary>
        /// Pin loader for businesses. Every pin uses the embedded business marker, takes its title
        /// from Name and its tag from ID, and sends taps to BusinessInfo_Clicked. No per-item image
        /// is fetched, so only the service call or resource loading can reach the catch.
        /// </summary>
        public void LoadMapBusiness(Coordinate e)
        {
            Task task = new Task(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        model = new CustomerDatingDemanCreatRequestdModel();
                        App.map.Pins.Clear();
                        SplitPageResult<BusinessInfoListResponseModel> resultList = DependencyService
                            .Get<IBusinessInfoService>().GetBusinessLst(
                                new BusinessInfoListRequest
                                {
                                    Latitude = e.Latitude,
                                    Longitude = e.Longitude
                                });
                        if (!IsBack)
                        {
                            App.map.Center = e;
                        }
                        else
                        {
                            IsBack = false;
                        }
                        if (resultList.Result != null)
                        {
                            if (resultList.Result.Any())
                            {
                                foreach (BusinessInfoListResponseModel item in resultList.Result)
                                {
                                    #region

                                    var entity = new Pin
                                    {
                                        Animate = true,
                                        Coordinate = new Coordinate(item.Latitude, item.Longitude),
                                        Draggable = false,
                                        Enabled3D = true,
                                        Title = item.Name,
                                        Image =
                                            XImage.FromStream(
                                                typeof(MainPage)
                                                    .GetTypeInfo()
                                                    .Assembly
                                                    .GetManifestResourceStream("DalvaTo.XamarinForm.Image.business.png")
                                            ),
                                        Tag = item.ID
                                    };

                                    entity.Clicked += new EventHandler<EventArgs>(BusinessInfo_Clicked);

                                    #endregion
                                    App.map.Pins.Add(entity);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _helper.ShowMessage(ex.Message);
                    }

                });
            });
            task.Start();
        }

        //左滑按钮
        private void BtnHome_OnClicked(object sender, EventArgs e)
        {
            // Walks three parents up and expects a SideBarPage there; flipping IsShowLeftPanel
            // opens or closes the side menu. If the page hierarchy differs, the as-cast yields
            // null and the next line throws.
            var parent = Parent.Parent.Parent as ScnSideMenu.Forms.SideBarPage;
            parent.IsShowLeftPanel = !parent.IsShowLeftPanel;
        }

        //地图改变事件
        private void Map_StatusChanged(object sender, EventArgs e)
        {
            // Converts the screen point stored in locations to a map coordinate through the map
            // projection.
            var point = new Point(locations.X, locations.Y);
            var c = App.map.Projection.ToCoordinate(point);
        }

        /// <summary>
        /// Runs after the map has loaded: it shows the scale bar, starts location tracking and then
        /// sets zoom level 16.
        /// </summary>
        public void MapLoaded(object sender, EventArgs x)
        {
            App.map.ShowScaleBar = true;
            InitLocationService();
            App.map.ZoomLevel = 16;
        }

        public void InitLocationService()
        {
            // Each location update arrives in LocationService_LocationUpdated. Failures go to an
            // empty handler, so they produce no message.
            App.map.LocationService.LocationUpdated += LocationService_LocationUpdated;
            App.map.LocationService.Failed += (_, e) =>
            {
            };
            App.map.LocationService.Start();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Pins are cleared when the page is left, so the map stays empty until a LoadMap
            // method runs again.
            App.map.Pins.Clear();
        }
        /// <summary>
        /// Declared async void because it awaits a delay, so callers do not wait for it. On Android
        /// the page load is deferred by 500 ms and then posted to the main thread. On other
        /// platforms it is posted through a thread-pool task with no delay. Either way
        /// LoadOnApperaing runs on the main thread after OnAppearing has returned.
        /// </summary>
        protected override async void OnAppearing()
        {
            afy();
            m.IsVisible = true;
            _helper.SetAndroidBar("#19e64dff");
            if (Device.OS == TargetPlatform.Android)
            {
                await Task.Delay(500).ContinueWith((t) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        LoadOnApperaing();
                    });
                });
            }
            else
            {
                Task task = new Task(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        LoadOnApperaing();
                    });
                });
                task.Start();
            }
        }
        /// <summary>
        /// Sets IsBack so the next map load keeps the current center, refreshes this page and the
        /// left menu page, and in list mode shows one list. Business takes priority over singer.
        /// Only when neither flag is set does yueType choose between the two demand lists. In map
        /// mode nothing is reloaded here.
        /// </summary>
        private async void LoadOnApperaing()
        {
            IsBack = true;
            RefreshPage();
            App.leftPage.RefreshPage();
            if (IsList)
            {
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
                    switch (yueType)
                    {
                        case EnumDefine.DatingType.付费约:
                            ShowList(ListType.付费约);
                            break;
                        case EnumDefine.DatingType.友情约:
                            ShowList(ListType.友情约);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the map center as the user's location, and only for a logged-in user. The send
        /// runs on a task started with Task.Factory.StartNew. The catch therefore covers only the
        /// login check and the task start, not errors inside SetLocation. The center is read when
        /// the task runs, not when this method is called.
        /// </summary>
        private void UpUserLocation()
        {
            try
            {
                if (AppBasePageWithLogin.IsAuth())

                    Task.Factory.StartNew(() =>
                    {
                        var model = new UpdateMapLocationModel();
                        // Map coordinates are doubles; Convert.ToDecimal turns them into the
                        // decimals the update model holds.
                        model.Longitude = Convert.ToDecimal(App.map.Center.Longitude);
                        model.Latitude = Convert.ToDecimal(App.map.Center.Latitude);
                        _mainPageService.SetLocation(model);
                    });
            }
            catch (Exception)
            {
                _helper.ShowMessage("位置更新失败");
            }
        }

        /// <summary>
        /// Acts on the first location update only. Once moved is set, later updates neither
        /// recenter the map nor report the position again. Both platform branches center the map on
        /// the new coordinate, report it through UpUserLocation and store it in CL.
        /// </summary>
        private void LocationService_LocationUpdated(object sender, LocationUpdatedEventArgs e)
        {
            if (!moved)
            {
                if (Device.OS == TargetPlatform.iOS)
                {
                    var coordinateNew = e.Coordinate;
                    App.map.Center = coordinateNew;
                    UpUserLocation();
                    CL = coordinateNew;
                }
                else
                {
                    var coordinateNew = e.Coordinate;
                    App.map.Center = coordinateNew;
                    UpUserLocation();
                    CL = e.Coordinate;
                }
                moved = true;
            }
        }
        /// <summary>
        /// gcj坐标转百度坐标
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        /// <returns></returns>
        private Coordinate gcj2bd(double lat, double lon)
        {
            // Converts a GCJ-02 coordinate to BD-09 in polar form. z is the distance from the
            // origin plus a small sine term, and theta is the angle plus a small cosine term. The
            // point is then rebuilt from z and theta and shifted by 0.0065 in longitude and 0.006
            // in latitude. Trace for lat 0, lon 0: z = 0 and theta = 0.000003, so tempLon = 0.0065
            // and tempLat = 0.006. x holds the longitude and y the latitude, while Coordinate
            // takes latitude first.
            double x_pi = 3.14159265358979324 * 3000.0 / 180.0;
            double x = lon, y = lat;
            double z = Math.Sqrt(x * x + y * y) + 0.00002 * Math.Sin(y * x_pi);
            double theta = Math.Atan2(y, x) + 0.000003 * Math.Cos(x * x_pi);
            double tempLon = z * Math.Cos(theta) + 0.0065;
            double tempLat = z * Math.Sin(theta) + 0.006;
            Coordinate gl = new Coordinate(tempLat, tempLon);
            return gl;
        }



        //事件响应
        private async void Entity_Clicked(object sender, EventArgs e)
        {
            // The pin Tag holds the demand id. If the current user published that demand, the
            // screening page for it opens; otherwise its detail page opens. A null sender or a
            // non-int tag throws and is shown as an alert.
            try
            {
                var tag = (int)((sender as Pin).Tag);
                ICustomerDemandService _customerDemandService = DependencyService.Get<ICustomerDemandService>();
                if (_customerDemandService
                    .IsUserPublishDemand(new DatingDemandDetailsRequestModel() { demandId = tag }))
                {
                    PropertiesHelper.PushPage(App.mainPage, new PersonnelScreening(tag));
                }
                else
                {
                    PropertiesHelper.PushPage(App.mainPage, new DemandContent(tag));
                }
            }
            catch (Exception ex)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }
        //事件响应
        private async void Singer_Clicked(object sender, EventArgs e)
        {
            try
            {
                // A connection is required first, then a login; a guest sees the prompt and is
                // sent to Login. A logged-in user opens the profile for the tapped pin's user id,
                // with 0 as the second argument.
                if (!CrossConnectivity.Current.IsConnected)
                {
                    _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
                    return;
                }
                if (!AppBasePageWithLogin.IsAuth())
                {
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请登录", "确认");
                    PropertiesHelper.PushPage(this, new Login());
                }
                else
                {
                    var tag = (int)((sender as Pin).Tag);
                    PropertiesHelper.PushPage(this, new Profile_RecommendUser(tag, 0));
                }
            }
            catch (Exception ex)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }
        //事件响应
        private async void BusinessInfo_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Opens the business page for the id stored in the tapped pin's Tag. Errors are
                // shown as an alert.
                var tag = (int)((sender as Pin).Tag);
                PropertiesHelper.PushPage(this, new BusinessInfoPage(tag));
            }
            catch (Exception ex)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }

        //需求发布页
        private async void subYueBtn_Clicked(object sender, EventArgs e)
        {
            // Runs the full check before publishing. A guest is sent to Login. A user with an
            // existing published demand goes to its screening page. A user already responding to a
            // demand gets an alert and BtnClick is cleared. Otherwise the publish page opens for
            // the current yueType. The demand check sends a request with no fields set.
            try
            {
                if (!AppBasePageWithLogin.IsAuth())
                {
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请登录",
                        "确认");
                    PropertiesHelper.PushPage(this, new Login());
                }
                else
                {
                    var service = DependencyService.Get<ICustomerDemandService>();
                    IsMyDatingDemandDetailsModel demandsModel = service.IsThisPublishDemand(new DatingDemandDetailsRequestModel());
                    if (demandsModel.Result)
                    {
                        PropertiesHelper.PushPage(this, new PersonnelScreening(demandsModel.demandId));
                    }
                    else
                    {
                        if (service.UserHasResponse())
                        {
                            await App.mainPage.DisplayAlert(GlobalVariable.prompt, "你有正在响应的需求，无法发布需求", "确认");
                            BtnClick = false;
                        }
                        else
                        {
                            PropertiesHelper.PushPage(this, new DemandPublish_NewPage(yueType));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }
        //需求发布页
        private async void subYueBtn_Clicked_PersonnelScreening(object sender, EventArgs e)
        {

            // Opens screening for the demand id held in dataID, so dataID must already be set. No
            // login or connection check happens here.
            PropertiesHelper.PushPage(this, new PersonnelScreening(dataID));

        }
        //需求发布页(响应列表)
        private async void subYueBtn_Clicked_ResponseList(object sender, EventArgs e)
        {
            // Opens the list of responses. Any error is shown as an alert.
            try
            {
                PropertiesHelper.PushPage(this, new ResponseList());
            }
            catch (Exception ex)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }
        //需求发布页(结束响应)
        private async void subYueBtn_Clicked_EndResponse(object sender, EventArgs e)
        {
            // BtnClick blocks repeat taps: it is set before the push, so a second tap during
            // navigation returns at once. This method does not clear it.
            if (BtnClick) return;

            BtnClick = true;
            await App.mainPage.Navigation.PushAsync(new EndResponse(dataID));

        }

        //聊天界面
        private async void ChatFrend_Tap(object sender, EventArgs e)
        {
            // Uses the same BtnClick guard as the end-response button. A guest is sent to Login.
            // Otherwise the message button image switches to messageoldbtn.png and the chat list
            // opens.
            if (BtnClick)
                return;

            BtnClick = true;

            if (!AppBasePageWithLogin.IsAuth())
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请登录", "确认");
                PropertiesHelper.PushPage(this, new Login());
            }
            else
            {
                ChatFrendIMG.Source = ImageSource.FromFile("messageoldbtn.png");
                PropertiesHelper.PushPage(this, new ChatFrendList());
            }

        }

        /// <summary>
        /// Entry point for the main action button. It checks connectivity and login, then asks for
        /// the user status and routes by it. POST and INPROGRESS both go to screening for dataID,
        /// and RESPONSE goes to the response list. FREE only shows an alert. Any other status falls
        /// through to subYueBtn_Clicked for the full publish check.
        /// </summary>
        private async void SubYueBtn_OnClicked(object sender, EventArgs e)
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                _helper.IsConnectMsg(CrossConnectivity.Current.IsConnected);
                return;
            }
          
            if (!AppBasePageWithLogin.IsAuth())
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请登录",
                    "确认");
                PropertiesHelper.PushPage(this, new Login());
            }
            else
            {
                var model = _customerInfoService.GetUserStatus();
                //在网络异常
                if (App.HttpRequestStatus)
                {
                    App.HttpRequestStatus = false;
                    _helper.ShowMessage("网络连接异常，请检查你的网络设置");
                    return;
                }
                switch (model.Type)
                {
                    case UserTypeStatus.POST: //有发布订单
                        subYueBtn_Clicked_PersonnelScreening(sender, e);
                        break;
                    case UserTypeStatus.INPROGRESS://进行中
                        subYueBtn_Clicked_PersonnelScreening(sender, e);
                        break;
                    case UserTypeStatus.RESPONSE://有响应订单
                        subYueBtn_Clicked_ResponseList(sender, e);
                        break;
                    case UserTypeStatus.FREE:
                        await App.mainPage.DisplayAlert(GlobalVariable.prompt, "您当前不在空闲状态", "确认");
                        break;
                    default:
                        subYueBtn_Clicked(sender, e);
                        break;
                }
            }
        }

        /// <summary>
        /// Two presses exit the app. Each press schedules a reset of BackBtnClickCount to 0 after 2
        /// seconds. The first press makes the count 1, shows a hint, and returns true so the page
        /// stays. A second press before that reset makes the count 2, exits, and returns false. If
        /// 2 seconds pass between presses, the count is already 0 and the next press counts as the
        /// first again.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Task.Delay(2000).ContinueWith(t =>
            {
                BackBtnClickCount = 0;
            });
            if (++BackBtnClickCount == 2)
            {
                _helper.Exit();
                return false;
            }
            _helper.ShowMessage("再按一次退出约唱吧");
            return true;
        }

        /// <summary>
        /// Hides all four list views first, so at most one is visible afterwards, then shows and
        /// loads the one for type. For 商家 the visible container is _businessInfoListPageContent,
        /// while the data load goes to _businessInfoListPage. A ListType with no branch leaves all
        /// four hidden.
        /// </summary>
        private void ShowList(ListType type)
        {
            _demandListPageFF.IsVisible = false;
            _demandListPageAA.IsVisible = false;
            _customerRecommendUserListPage.IsVisible = false;
            _businessInfoListPageContent.IsVisible = false;

            if (type == ListType.付费约)
            {
                _demandListPageFF.IsVisible = true;
                _demandListPageFF.LoadData();
            }
            if (type == ListType.友情约)
            {
                _demandListPageAA.IsVisible = true;
                _demandListPageAA.LoadData();
            }
            if (type == ListType.歌手榜)
            {
                _customerRecommendUserListPage.IsVisible = true;
                _customerRecommendUserListPage.LoadData();
            }
            if (type == ListType.商家)
            {
                _businessInfoListPageContent.IsVisible = true;
                _businessInfoListPage.LoadData();
            }
        }
    }
}
