/*
 * Builds a page that shows one demand's responders, recommended people and order takers, with a
 * running clock of how long the demand has been waiting. The constructor defers setup to the UI
 * thread: it loads the demand, fills the first recommendation page, and wires the scroll, tap,
 * timer and head-picture handlers. OnAppearing then re-checks the demand on every visit, rebuilds
 * the order-taker cells and rebinds the current responder page. Two page counters move on their
 * own: taps on HYP step through responders five at a time, and scrolling the recommendation strip
 * appends further pages. Every service call is wrapped so a failure only shows its message.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.XamarinForm.Views
{
    public partial class PersonnelScreening : ContentPage
    {
        /// <summary>
        /// Demand whose details, responders, recommendations and orders every service call on this
        /// page asks for.
        /// </summary>
        private int _demandId;//需求ID
        private ICustomerDemandService _customerDemandService;
        private IOrderCenterService _orderCenterService;
        private IHelperService _helperService;

        /// <summary>
        /// Page of responders shown in the five fixed slots; it starts at 1 and only grows, once
        /// per tap on HYP.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Page of platform recommendations last appended to the scrolling strip;
        /// Container_Scrolled raises it.
        /// </summary>
        private int _pageIndex2 = 1;

        private Boolean IsInit = true;

        /// <summary>
        /// Largest scroll end that has already triggered a load; it keeps one strip width from
        /// loading the same page twice.
        /// </summary>
        double ScrollXMax = 0;

        /// <summary>
        /// Loaded once in the constructor; the elapsed-time timer reads its createTime and
        /// BindOrderUser reads its num, so both depend on this load having succeeded.
        /// </summary>
        DatingDemandDetailsReturnModel demandDetail;//需求详情模型
        public PersonnelScreening(int demandId)
        {
            InitializeComponent();
            this._demandId = demandId;
            _helperService = DependencyService.Get<IHelperService>();
            // The one-millisecond delay plus BeginInvokeOnMainThread lets the constructor return
            // first and then runs the service calls and control updates on the UI thread.
            Task.Delay(1).ContinueWith(t =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        _customerDemandService = DependencyService.Get<ICustomerDemandService>();
                        _orderCenterService = DependencyService.Get<IOrderCenterService>();
                        demandDetail = _customerDemandService.DemandDetails(new DatingDemandDetailsRequestModel
                        {
                            demandId = _demandId
                        });
                        tapImage();
                        BindRecommandUser();
                        // The scroll handler is attached only after the first recommendation page
                        // is in the strip, so its size check starts from loaded content.
                        container.Scrolled += Container_Scrolled;
                        // Returning true keeps the timer firing every second. Hours come from
                        // TotalHours so they can pass 24: 26 h 5 min 3 s shows as 26:05:03.
                        Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                        {
                            var passedTime = DateTime.Now.Subtract(demandDetail.createTime);
                            lPassedTime.Text = string.Format("{0}:{1}:{2}", Math.Floor(passedTime.TotalHours), passedTime.Minutes.ToString("00"), passedTime.Seconds.ToString("00"));
                            return true;
                        });
                        // All five slots share one handler, which gets the bound responder model
                        // as its argument.
                        OneUser.OnClicked += UserHeadPicView_OnClicked;
                        TwoUser.OnClicked += UserHeadPicView_OnClicked;
                        ThreeUser.OnClicked += UserHeadPicView_OnClicked;
                        FourUser.OnClicked += UserHeadPicView_OnClicked;
                        FiveUser.OnClicked += UserHeadPicView_OnClicked;
                    }
                    catch (Exception ex)
                    {
                        _helperService.ShowMessage(ex.Message);
                    }
                });
            });
        }


        void Container_Scrolled(object sender, ScrolledEventArgs e)
        {
            // Reaching the end of a strip that has grown past ScrollXMax asks for the next
            // recommendation page and appends it to the strip.
            var scrollEnd = container.ContentSize.Width - container.Width;
            if (scrollEnd > ScrollXMax && e.ScrollX >= scrollEnd)
            {
                // Example: content 1000 wide in a 400-wide view gives an end of 600; at ScrollX
                // 600 page 2 loads and 600 is stored, so further scrolling at 600 does nothing
                // until new items widen the content.
                ScrollXMax = scrollEnd;
                _pageIndex2++;
                BindRecommandUser();
            }
        }
        private void tapImage()//弹出土豪榜
        {
            var Tap = new TapGestureRecognizer();
            Tap.Tapped += Tap_Tapped;
            // HYP is the only element that gets this recognizer.
            HYP.GestureRecognizers.Add(Tap);
        }
        /// <summary>
        ///  土豪点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tap_Tapped(object sender, EventArgs e)
        {
            // Each tap moves on to the next page of responders.
            BindData(++_pageIndex);
        }

        /// <summary>
        /// 绑定响应的人
        /// </summary>
        /// <param name="pageIndex"></param>
        private void BindData(int pageIndex)
        {
            try
            {

                // Asks for exactly five responders per page to match the five fixed slots.
                var model = _customerDemandService.DemandChooseShow(new DemandChooseModel
                {
                    demandID = _demandId,
                    Page = new PageModel
                    {
                        PageNum = pageIndex,
                        PageSize = 5
                    }
                });
                // Shows the total count of all responders, not the count on this page.
                lResponseUserNum.Text = model.TotalRecordCount.ToString();

                // The placeholder sets only a head picture, so its userID keeps the default of 0,
                // which the click handler treats as no data.
                var defaultModel = new DemandChooseReturnModel { headCirclePath = "userheadunknown.jpg" };
                var data = model.Result;
                // With fewer than five results, all five slots first get the placeholder head picture.
                if (data.Count < 5)
                {
                    BindResponseList(OneUser, defaultModel);
                    BindResponseList(TwoUser, defaultModel);
                    BindResponseList(ThreeUser, defaultModel);
                    BindResponseList(FourUser, defaultModel);
                    BindResponseList(FiveUser, defaultModel);
                }
                // Each step binds one real responder and resets the next slot to the placeholder.
                // With 3 results, slots one to three get data and four and five keep placeholders;
                // with 5, every slot gets data.
                if (data.Count >= 1)
                {
                    BindResponseList(OneUser, data[0]);
                    BindResponseList(TwoUser, defaultModel);
                }
                if (data.Count >= 2)
                {
                    BindResponseList(TwoUser, data[1]);
                    BindResponseList(ThreeUser, defaultModel);
                }
                if (data.Count >= 3)
                {
                    BindResponseList(ThreeUser, data[2]);
                    BindResponseList(FourUser, defaultModel);
                }
                if (data.Count >= 4)
                {
                    BindResponseList(FourUser, data[3]);
                    BindResponseList(FiveUser, defaultModel);
                }
                if (data.Count >= 5)
                {
                    BindResponseList(FiveUser, data[4]);
                }

            }
            catch (Exception ex)
            {
                _helperService.ShowMessage(ex.Message);
            }

        }
        private void BindResponseList(PersonnelScreening_UserHeadPic view, DemandChooseReturnModel model)
        {
            // Setting the binding context is all a slot needs; the view's own bindings read the
            // model.
            view.BindingContext = model;
        }

        /// <summary>
        /// 点击头像查看客服资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void UserHeadPicView_OnClicked(object sender, DemandChooseReturnModel e)
        {
            // Placeholder slots carry userID 0, so clicks on them open nothing.
            if (e.userID == 0) return;//如果没数据
            PropertiesHelper.PushPage(this, new Profile_ReponseUser(_demandId, e.Id, e.userID));

        }

        /// <summary>
        /// 绑定推荐人员
        /// </summary>
        private void BindRecommandUser()
        {
            try
            {

                var page = new PageModel { PageNum = _pageIndex2, PageSize = 5 };
                // Requests the page held in _pageIndex2, five at a time.
                var servantList = _customerDemandService.PlatformRecommend(new RecommendServantRequestModel
                {
                    DemandId = _demandId,
                    Page = page
                });
                // New views are appended, never cleared, so the strip accumulates every page
                // loaded so far.
                foreach (var servant in servantList)
                {
                    var userView = new PersonnelScreening_RecommendUserPic();
                    userView.BindingContext = servant;
                    // The handler gets the bound servant model, which carries the Uid used to open
                    // the profile.
                    userView.OnClicked += RecommandUserPic_OnClicked;
                    content.Children.Add(userView);
                }
            }
            catch (Exception ex)
            {
                _helperService.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// 点击推荐头像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void RecommandUserPic_OnClicked(object sender, RecommendServantResponseModel e)
        {
            // A Uid of 0 opens nothing.
            if (e.Uid == 0) return;
            PropertiesHelper.PushPage(this, new Profile_RecommendUser(e.Uid, _demandId));

        }

        /// <summary>
        /// 绑定抢单人员
        /// </summary>
        private void BindOrderUser()
        {
            // Unlike the other loaders this one has no catch of its own; OnAppearing's catch
            // handles its failures.
            var orderuserlist = _orderCenterService.MyOrderDetail(_demandId).OrderUserList;
            lOrderedUserNum.Text = orderuserlist.Count.ToString();
            // Clearing first lets each OnAppearing rebuild the list instead of appending
            // duplicates.
            orderUserList.Children.Clear();
            foreach (var orderUser in orderuserlist)
            {
                PersonnelScreening_OrderUserPic usercell = new PersonnelScreening_OrderUserPic();
                // Only the second child of the cell's RelativeLayout gets the order model and the
                // tap recognizer, so orderUser_Click receives that child as sender.
                View view = (usercell.Content as RelativeLayout).Children[1];
                view.BindingContext = orderUser;
                var TapGestureRecognizer = new TapGestureRecognizer();
                TapGestureRecognizer.Tapped += orderUser_Click;
                view.GestureRecognizers.Add(TapGestureRecognizer);
                orderUserList.Children.Add(usercell);
            }
            // Adds empty cells until the total reaches the demand's num: num 4 with one order
            // taker adds three blanks. When the takers already reach num, none are added.
            for (int i = orderuserlist.Count; i < demandDetail.num; i++)
            {
                PersonnelScreening_OrderUserPic usercell = new PersonnelScreening_OrderUserPic();
                orderUserList.Children.Add(usercell);
            }

        }

        /// <summary>
        /// 查看客服页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void orderUser_Click(object sender, EventArgs e)
        {
            // The tapped child is expected to be a StackLayout whose binding context BindOrderUser
            // set to the order model.
            var model = (sender as StackLayout).BindingContext as MyOrderCenterResponseModel;
            var servant = DependencyService.Get<ICustomerInfoService>().ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel { Uid = model.ResponseUserID });
            // For cancelled or passed records the profile opens with demand id 0 instead of this
            // demand's id.
            if (model.OrderRecordStatus == EnumDefine.OrderRecordStatu.Cancel || model.OrderRecordStatus == EnumDefine.OrderRecordStatu.Passed)
                PropertiesHelper.PushPage(this, new Profile_View(servant, 0));
            else
                PropertiesHelper.PushPage(this, new Profile_View(servant, _demandId));
        }
        //loading完成绑定数据
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Deferred to the UI thread the same way as the constructor's setup, and it uses the
            // services that setup assigns.
            Task.Delay(1).ContinueWith(t =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        // Fetches the demand again on every appearance so a demand that is no
                        // longer published is caught.
                        var demandmodel = _customerDemandService.DemandDetails(new DatingDemandDetailsRequestModel
                        {
                            demandId = _demandId
                        });
                        // The page is popped only when the navigation stack holds at least two
                        // pages, so it is never removed as the last page.
                        if (!demandmodel.publishStatus && App.mainPage.Navigation.NavigationStack.Count >= 2)
                        {
                            PropertiesHelper.PopPage(this);
                        }



                        // Runs after the check even if the pop above happened.
                        BindOrderUser();
                        // Reloads the current responder page, not page 1, so returning keeps the
                        // page reached by taps.
                        BindData(_pageIndex);
                    }
                    catch (Exception ex)
                    {
                        _helperService.ShowMessage(ex.Message);
                    }
                });
            });

        }

        /// <summary>
        /// 取消等待
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void ButtonCancelDemand_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Only a confirmed choice deletes the order; dismissing leaves everything as it
                // was.
                var promptDialog = await this.DisplayAlert(GlobalVariable.prompt, "您确定不再等待了吗？", "果断决定", "再等一下");
                if (promptDialog)
                {
                    _orderCenterService.MyOrderDelete(_demandId);
                    // The page is popped only after MyOrderDelete returns; if it throws, the catch
                    // shows the message and the page stays.
                    PropertiesHelper.PopPage(this);
                }
            }
            catch (Exception ex)
            {
                _helperService.ShowMessage(ex.Message);
            }
        }
    }
}
