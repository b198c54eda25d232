/*
 * Sets up the root page and, on start with a stored login user, gathers location data and posts it
 * to the server in the background. The constructor and OnStart both read the login user from
 * Application properties through PropertiesHelper. OnStart then fills the shared Baidu position in
 * StaticVariable if it is absent and builds a JSON list of areas. It also reads the current
 * position from the speed service and sends a LocationRequestJson once enough speed time has
 * passed since the last send. The static fields are app-wide state, such as Token, that other code
 * reads.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Common;
using DalvaTo.XamarinForm.ExcuteServices;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Views;
using Microsoft.AspNet.SignalR.Client;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Model.JsonView;
using Newtonsoft.Json;

namespace DalvaTo.XamarinForm
{
    public partial class App : Application
    {
        public static string Versions = "1.0";
        /// <summary>
        /// While Token is empty, the location upload does not show messages for non-zero server
        /// statuses.
        /// </summary>
        public static string Token = "";
        public static string userid = "";
        //设备通道ID
        public static string channelid = "";
        //终端类型0android,1ios
        public static int pushclienttype = 0;
        public static Boolean HttpRequestStatus = false;
        public App()
        {
            InitializeComponent();
            
            // Both branches set the same side-bar page, so the stored user does not change which
            // page opens first.
            LoginUser loginuser = PropertiesHelper.Get<LoginUser>(StaticVariable.User);
            if (loginuser.HasValue())
            {
                //持久化登录
                MainPage = new MainPageWithSideBar();
            }
            else
            {
                MainPage = new MainPageWithSideBar();
            }

        }
        protected override void OnStart()
        {
            LoginUser loginuser = PropertiesHelper.Get<LoginUser>(StaticVariable.User);
            if (loginuser.HasValue())
            {
                base.OnStart();

                // The Baidu position is fetched only while the shared value is null, so later
                // starts reuse it; the upload below reads its fields and needs it set.
                if (StaticVariable.baiduMapPosition == null)
                {
                    //存储位置信息到静态变量SaveCurrentPosition
                    ISysLocationService sysLocationService = DependencyService.Get<ISysLocationService>();
                    StaticVariable.baiduMapPosition = sysLocationService.SaveCurrentPosition();

                }
                string arealistJson = "";
                ISysAreaService sysAreaService = DependencyService.Get<ISysAreaService>();
                List<SysAreaModel> arealist = PropertiesHelper.GetAreaList();
                List<Area> areas = arealist.Select(t => new Area()
                {
                    AreaCode = t.AreaCode,
                    AreaName = t.AreaName

                }).ToList();

                // With no areas, VAreaList is sent as an empty string rather than an empty JSON
                // array.
                if (areas != null && areas.Any())
                {
                    arealistJson = JsonConvert.SerializeObject(areas);
                }

           
                ISysSpeedService sysSpeedService = DependencyService.Get<ISysSpeedService>();
                SysLocationModel sysLocation = sysSpeedService.SaveCurrentPosition();

                Users datinguser = PropertiesHelper.Get<Users>(StaticVariable.CurrentUser);
                // A send happens only when a user is stored and speedTime exceeds sendLocationTime
                // by more than 29; for example, speedTime 100 and sendLocationTime 60 gives 71 >
                // 60, so the request is built and sent.
                if (StaticVariable.speedTime - 29 > StaticVariable.sendLocationTime && datinguser != null)
                {


                    //更新位置信息
                    LocationRequestJson location = new LocationRequestJson()
                    {
                        GpsLatitude = sysLocation.GpsLatitude,
                        GpsLongitude = sysLocation.GpsLongitude,
                        TravelSpeed = (short)StaticVariable.speed,//速度公里/小时
                        UserId = datinguser.UserId,
                        BdAddresName = StaticVariable.baiduMapPosition.BdAddresName,
                        BdBuildName = StaticVariable.baiduMapPosition.BdBuildName,
                        BdCityCode = StaticVariable.baiduMapPosition.BdCityCode,
                        BdLatitude = StaticVariable.baiduMapPosition.BdLatitude,
                        BdLongitude = StaticVariable.baiduMapPosition.BdLongitude,
                        BdStreetName = StaticVariable.baiduMapPosition.BdStreetName,
                        VAreaList = arealistJson

                    };


                    // The send time is recorded before the background post starts, not after it
                    // succeeds, so a failed post still counts as a send.
                    StaticVariable.sendLocationTime = StaticVariable.speedTime - 30;
                    Task result = ThreadHelper.Run(() =>
                    {
                        ResponseResult responseResult = HttpHelper<LocationRequestJson>.PostRequest(StaticVariable.userLocalOnlineUrl, location);
                        // A null response ends the task with no message.
                        if (responseResult == null)
                        {
                            return;
                        }
                        if (App.Token == "")
                        {
                        }
                        else if (responseResult.Status != 0)
                        {
                            // The toast is raised on the main thread because this code runs inside
                            // a background task and UI work must happen on the main thread.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DependencyService.Get<IToast>().SendToast(responseResult.Message);
                            });


                        }
                    });
                }

            }
        }

        protected override void OnSleep()
        {

            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes

        }
    }
}
