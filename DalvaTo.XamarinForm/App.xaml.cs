/*
 * Builds the app shell and wires up its background messaging. The constructor restores the saved
 * token, creates the master-detail page and keeps static references to its main and side pages,
 * fills the area cache if it is empty, and hooks the Baidu push events once. A 30-second timer
 * reconnects the SignalR chat connection when one exists but is not connected, and OnStart and
 * OnResume also connect it. Chat messages swap the message icon, may record a demand or store a
 * notice, and refresh the chat list when it is on top. Push messages refresh the main page or,
 * when clicked, open a page chosen by the API type.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Chat;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using static DalvaTo.XamarinForm.Model.EnumDefine;

[assembly: Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]

namespace DalvaTo.XamarinForm
{
    public partial class App : Application
    {
        public static string Versions = "1.0";
        /// <summary>
        /// Starts empty; the constructor fills it from the locally stored user, and the chat
        /// handler falls back to that user again if it is still empty.
        /// </summary>
        public static string Token = "";
        public static string userid = "";
        //设备通道ID
        public static string channelid = "";
        //终端类型0android,1ios
        public static int pushclienttype = 0;
        public static Boolean HttpRequestStatus = false;

        /// <summary>
        ///页面宽度适配
        /// </summary>
        public static double ScreenWidth;

        /// <summary>
        /// 页面高度
        /// </summary>
        public static double ScreenHeight;
        /// <summary>
        /// 选择视频播放byte
        /// </summary>
        public static byte[] videobyte;

        public static Xamarin.Forms.BaiduMaps.Map map;
        /// <summary>
        /// 主页面
        /// </summary>
        public static MainPage mainPage;
        /// <summary>
        /// 主页面侧滑页面
        /// </summary>
        public static MasterDetailPage masterDetailPage;
        /// <summary>
        /// 左侧个人信息页面
        /// </summary>
        public static PersnolInfo leftPage;

        /// <summary>
        /// 百度推送服务
        /// </summary>
        public static IBaiduPushServer BaiduPushServer;

        /// <summary>
        /// Set in the constructor and again in OnStart; the catch blocks, including the one on the
        /// push-binding background task, use it to show error text.
        /// </summary>
        public IHelperService _HelperService;

        /// <summary>
        /// 需求状态
        /// </summary>
        public static List<int> DemandState;
        public App()
        {
            InitializeComponent();
            //本地用户的令牌查询
            if (String.IsNullOrEmpty(App.Token))
            {
                // GetLocalUser may return null, in which case Token stays empty.
                ClientUserInfo local_clientUserInfo = DependencyService.Get<IlocalService>().GetLocalUser();
                if (local_clientUserInfo != null)
                {
                    // The null-coalescing keeps Token non-null, so later IsNullOrEmpty checks
                    // behave the same for a missing token.
                    App.Token = local_clientUserInfo.Token ?? "";
                }

            }
            masterDetailPage = new MasterDetailMainPage();
            // These casts require Detail to be a NavigationPage whose current page is a MainPage
            // and Master to be a PersnolInfo; they run outside the try, so a mismatch ends
            // construction.
            mainPage =(MainPage) ((NavigationPage)masterDetailPage.Detail).CurrentPage;
            leftPage= (PersnolInfo)masterDetailPage.Master;
            MainPage = masterDetailPage;
             // Fetched before the try block so the catch below can use it to show the error.
             _HelperService = DependencyService.Get<IHelperService>();
            //消息计时定时器(30秒请求)
            Device.StartTimer(TimeSpan.FromSeconds(30), AppTimerChat);

            // Holds the demand IDs gathered from JoinDemand chat messages; the whole list is sent
            // on every such message.
            DemandState = new List<int>();
            try
            {
            ///区域是否有缓存
            var _Judge = DependencyService.Get<IUserInfoService>().JudgeArea();
            // The area list is downloaded and stored only when JudgeArea reports no cached areas.
            if (!_Judge)//如果没有缓存则初始化区域缓存
            {
                // Each server area's ID is stored as DateID, with its name and parent ID.
                var list = DependencyService.Get<ISysAreaService>().GetAllAreas().Select(area => new Area()
                {
                    DateID = area.ID,
                    Name = area.Name,
                   PID= area.PID,
                }).ToList();
                    
                DependencyService.Get<IUserInfoService>().InsertArea(list);
            }

            //推送注册
            if (BaiduPushServer == null)
            {
                // Because BaiduPushServer is static and only assigned when null, the three
                // handlers are attached once even if App is constructed again.
                BaiduPushServer = DependencyService.Get<IBaiduPushServer>();
                BaiduPushServer.OnBind += _baiduPushServer_OnBind;
                BaiduPushServer.OnMessageReceived += _baiduPushServer_OnMessageReceived;
                BaiduPushServer.OnNotificationClicked += _baiduPushServer_OnNotificationClicked;
            }
                
            }
            catch (Exception ex)
            {
                // A failure in the area cache or push registration only shows the exception
                // message; the rest of startup has already run.
                _HelperService.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Returning true keeps the timer firing every 30 seconds. When no connection object exists
        /// yet nothing happens here, so the first connection comes from OnStart.
        /// </summary>
        public bool AppTimerChat()
        {
            if(ChatHelper._connectionChat!=null && ChatHelper._connectionChat.State!= Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
            {
                ChatHelper.Connect();
            }
            return true;
        }

        /// <summary>
        /// 收到推送消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _baiduPushServer_OnMessageReceived(object sender, BaiduPushMessage e)
        {
            ApiTypeDataModel entity = e.CustomContentString;

            // Both API types only refresh the main page; any other type is ignored.
            if (entity.ApiType == ApiFunctionType.warnGetMission)
            {
                mainPage.RefreshPage();
            }

            if (entity.ApiType == ApiFunctionType.warnSearch)
            {
                mainPage.RefreshPage();
            }
        }

        private void _baiduPushServer_OnNotificationClicked(object sender, BaiduPushMessage e)
        {
            ApiTypeDataModel entity = e.CustomContentString;
            // Each branch returns after pushing its page, so one click opens at most one page;
            // unmatched types do nothing.
            if (entity.ApiType == ApiFunctionType.warnGetPTask)
            {
                mainPage.Navigation.PushAsync(new PersonnelScreening(entity.DataId));
                return;
            }

            if (entity.ApiType == ApiFunctionType.GetPost)
            {
                mainPage.Navigation.PushAsync(new UnsettledPersonnelList());
                return;
            }
            if (entity.ApiType == ApiFunctionType.warnSearch)
            {
                mainPage.Navigation.PushAsync(new MyAccount());
                return;
            }
            if(entity.ApiType== ApiFunctionType.warnGetPersonalOrder)
            {
                mainPage.Navigation.PushAsync(new OrderCenter(3));
                return;
            }
            if (entity.ApiType == ApiFunctionType.GetChatList)
            {
                mainPage.Navigation.PushAsync(new ChatFrendList());
                return;
            }
        }

        private void _baiduPushServer_OnBind(object sender, BaiduPushBindInfo e)
        {
            // Runs on a background task so the bind callback returns at once. The IDs are kept in
            // the static fields in every case, but are sent to the server only when a user is
            // logged in.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    userid = e.UserId;
                    channelid = e.ChannelId;
                    pushclienttype =(int) e.ClientType;
                    //创建推送标识
                        if (AppBasePageWithLogin.IsAuth())
                        {
                            BaiduPushID request = new BaiduPushID();
                            request.BaiduChannelID = e.ChannelId;
                            request.BaiduUserID = e.UserId;
                            request.BaiduPushClientType = (int)e.ClientType;
                            DependencyService.Get<IUserInfoService>().UserBaiduID(request);
                        }
                }
                catch (Exception ex)
                {
                    _HelperService.ShowMessage(ex.Message);
                }
            });

        }


        /// <summary>
		/// 应用启动
		/// </summary>
		protected override async void OnStart()
        {
            _HelperService = DependencyService.Get<IHelperService>();
            // When offline, the message is shown and startup waits three seconds, then carries on
            // regardless.
            if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                _HelperService.ShowMessage("网络未连接，请检查你的网络设置");
                await Task.Delay(3000);
            }
            //滚动消息监听
            ChatHelper.OnReceiveClientMessage += ChatHelper_OnReceiveClientMessage;
            // The handler is subscribed in OnStart only; OnResume just reconnects, so resuming
            // adds no extra subscription.
            ChatHelper.Connect();  
            //检查更新
            if (Device.OS == TargetPlatform.Android)
            {
                // The version check runs on Android only.
                var version = DependencyService.Get<IVersionUpdataService>().GetVersion();
                _HelperService.CheckTheUpdateVersions(version);
            }
        }

        /// <summary>
        /// 聊天接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ChatHelper_OnReceiveClientMessage(object sender, ClientMsgModel e)
        {
            //改变状态
            Views.MainPage.ChatFrendIMG.Source =ImageSource.FromFile("messagebtn.png");
            // A JoinDemand message appends its ID (duplicates included) and passes the whole
            // accumulated list to EndDemandMsg; it stores no notice and does not vibrate.
            if (e.ClientType == ClientMessageType.JoinDemand)
            {
                DemandState.Add(e.DemandID);
                DependencyService.Get<IUserInfoService>().EndDemandMsg(DemandState);
            }
            else if (e.ClientType!= ClientMessageType.Simple)
            {
                // Only messages other than Simple and JoinDemand reach this branch; Simple
                // messages just swap the icon and refresh the chat list.
                mainPage.RefreshPage();
                // The sender's avatar is looked up only when SendID is present, with SendID parsed
                // by int.Parse.
                ChatHeadResponseModel chatHead = string.IsNullOrEmpty(e.SendID) ? null : DependencyService.Get<IChatService>().ChatHeadImg(new ChatHeadRequsetModel()
                {
                    ResponseId= int.Parse(e.SendID)
                });
                //震动提醒
                _HelperService.Vibrate();
                //存储消息
                 string Token = App.Token;
                // Same fallback as the constructor: if the app-wide token is empty, the locally
                // stored user's token is used for the notice.
                if (string.IsNullOrEmpty(Token))
                {
                    var user = DependencyService.Get<IlocalService>().GetLocalUser();
                    if (user != null)
                    {
                        Token = user.Token ?? "";
                    }
                }
                // ClickImage prefers the server avatar; without one, SendID "0" or empty gives
                // "notice.png" and e.g. "15" gives "richman.png".
                UserNotice record = new UserNotice()
                {
                    Title = e.SendName,
                    Notice = e.Message,
                    ClickImage =chatHead!=null && !string.IsNullOrEmpty(chatHead.ChaterHead)? chatHead.ChaterHead :  (e.SendID == "0" || string.IsNullOrEmpty(e.SendID) ? "notice.png" : "richman.png"),
                    SendTime = DateTime.Now,
                    ClientType = e.ClientType,
                    OrderID = e.OrderID,
                    DemandID = e.DemandID,
                    ReceiveID = e.ReceiveID,
                    ReceiveName = e.ReceiveName,
                    ResponseID = e.ResponseID,
                    SendID = e.SendID,
                    Token = Token,
                };
                DependencyService.Get<IUserInfoService>().InsertUserNotice(record);
            }
            //聊天列表界面 刷新
            var chatpage = mainPage.Navigation.NavigationStack[mainPage.Navigation.NavigationStack.Count - 1] as ChatFrendList;
            // Only the top page of the main navigation stack is checked, so the chat list is
            // refreshed only while it is the visible page.
            if (chatpage!= null)
            {
                chatpage.Refresh();
            }
        }


        /// <summary>
        /// 应用睡眠
        /// </summary>
        protected override void OnSleep()
        {
        }

        /// <summary>
        /// 应用唤醒
        /// </summary>
        protected override void OnResume()
        {
            //连接聊天服务
            ChatHelper.Connect();
        }
    }
}
