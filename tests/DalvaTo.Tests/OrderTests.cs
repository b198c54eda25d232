using System;
using System.Linq;
using System.Threading;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xunit;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Tests
{
    /// <summary>Demands, responses, orders, payment and refunds, through the app's own services.</summary>
    [Collection("phone")]
    public class OrderTests : System.IDisposable
    {
        readonly PhoneFixture app;
        public OrderTests(PhoneFixture app) { this.app = app; }
        public void Dispose() => Users.LogOut();

        /// <summary>
        /// Services come from the Forms DependencyService, the same registrations the app's pages
        /// resolve.
        /// </summary>
        static T Get<T>() where T : class => DependencyService.Get<T>();

        /// <summary>One user publishes, another finds and responds, the publisher sees the response and chooses.</summary>
        static (string publisher, string singer, int demand, MyDatingDemandDetailsUserModel chosen) Deal(int num = 1, decimal price = 300)
        {
            // Each NewUser call makes a new account, so the publisher and the singer are always
            // two different users. The returned token is kept so Users.As and Store.UserByToken
            // can reach that user again.
            var publisher = Users.NewUser();
            var demand = Publish(num, price);
            var singer = Users.NewUser();
            // The search point lies close to the coordinates Publish stores, and the demand type
            // matches, so the new demand is among the results.
            Assert.Contains(Get<ICustomerDemandService>().DemandSerch(new DemandSercheRequestModel { Longitude = 116.39, Latitude = 39.90, DatingType = DatingType.付费约 }), d => d.Id == demand);
            var response = Get<IDemandResponseService>().ResponseDatingDemand(new DemandResponseRequestModel { demandId = demand }).ResponsId;
            // Choosing a response is the publisher's act, so the session switches back to them
            // before DemandChooseShow and ConfirmCustomer.
            Users.As(publisher);
            Assert.Contains(Get<ICustomerDemandService>().DemandChooseShow(new DemandChooseModel { demandID = demand }).Result, r => r.Id == response);
            return (publisher, singer, demand, Get<IDemandResponseService>().ConfirmCustomer(new ResponseChooseRequestModel { responseID = response }));
        }

        static int Publish(int num = 1, decimal price = 300, Sex sex = Sex.男)
        {
            return Get<ICustomerDemandService>().DemandCreate(new CustomerDatingDemanCreatRequestdModel
            {
                num = num, datingTime = DateTime.Now.AddDays(2), datingAddress = "KTV", datingType = DatingType.付费约, totalPrice = price,
                Longitude = 116.40m, Latitude = 39.91m, duration = 3, sysAreaID = 1, sex = sex, Condition = new CustomerDatingDemandconditionModel()
            }).Id;
        }

        /// <summary>The order of a deal, marked paid by the test's own call (the pay stand-in answers unpaid).</summary>
        int Paid(int demand)
        {
            // OrderInfo is looked up by the demand's id, and its ID field gives the order's own
            // id.
            var order = Get<IOrderCenterService>().OrderInfo(new ServantOrderEndModel { orderID = demand }).ID;
            app.Store.Orders.Single(o => o.Id == order).PayStatus = OrderPayStatus.已支付;
            return order;
        }

        [Fact]
        public void AVisitorOpensADemandFromTheListWhichShowsTheSexItAsksFor()
        {
            Users.NewUser();
            var demand = Publish(sex: Sex.不限);
            // Once logged out, IsUserPublishDemand must answer false, and the table list must
            // still carry the Sex.不限 the demand asked for.
            Users.LogOut();
            var demands = Get<ICustomerDemandService>();
            Assert.False(demands.IsUserPublishDemand(new DatingDemandDetailsRequestModel { demandId = demand }));
            var rows = demands.GetDemandTableList(new DemandSercheRequestTableModel { Longitude = 116.39, Latitude = 39.90, DatingType = DatingType.付费约, Sex = Sex.不限 });
            Assert.Equal(Sex.不限, rows.Result.Single(d => d.Id == demand).Sex);
        }

        [Fact]
        public void EachSingerIsChargedThePerPersonPriceAndOnlyThePublisherCountsTheOrder()
        {
            var (_, singer, _, chosen) = Deal(num: 2, price: 600);
            // A demand for two singers at a total of 600 puts total_fee "600.00" in the payment
            // string. The order count is then 1 for the publisher and 0 for the singer.
            Assert.Contains("total_fee=\"600.00\"", chosen.OrderInfo);
            Assert.Equal(1, Get<IMainPageService>().GetMainPageInfo().OrderCount);
            Users.As(singer);
            Assert.Equal(0, Get<IMainPageService>().GetMainPageInfo().OrderCount);
        }

        [Fact]
        public void TheSingerStartsThePublisherEndsAndRatesTheOrder()
        {
            var (publisher, singer, demand, _) = Deal();
            var order = Paid(demand);
            // The singer signs in on the screen by phone number. DoUntil keeps tapping 约会开始 until
            // the confirmation 确定开始 shows up.
            app.LogIn(app.Store.UserByToken(singer).Phone);
            app.DoUntil("tap 约会开始", "确定开始");
            app.Do("answer 确定");
            Assert.Equal(OrderRecordStatu.约会开始, app.Store.Orders.Single(o => o.Id == order).RecordStatus);

            Users.As(publisher);
            app.Open(() => new DalvaTo.XamarinForm.Views.MyOrders(demand, OrderCenterOrderType.需求订单), "确认付款");
            app.Do("tap 确认付款");
            Assert.Contains("成功结束", app.Do("answer 确定"));
            // the rating page follows
            Assert.Contains("准时", app.Do("answer 确定"));
            // Submitting before choosing anything gives the 请评价 prompt. Only after the heart and
            // the 准时 tag are tapped does a second submit report 已评价.
            Assert.Contains("请评价", app.Do("tap 提交评价"));
            app.Do("answer 好的");
            app.Do("tap heartoff.png");
            app.Do("tap 准时");
            Assert.Contains("已评价", app.Do("tap 提交评价"));
            app.Do("answer 好的");
            app.Do("back");
            // Both sides must then see the order as 完结. The singer's home page must also list the
            // 准时 tag the publisher gave.
            Assert.Equal(OrderStatus.完结, Get<IOrderCenterService>().OrderInfo(new ServantOrderEndModel { orderID = order }).Status);
            Users.As(singer);
            Assert.Equal(OrderStatus.完结, Get<IOrderCenterService>().OrderInfo(new ServantOrderEndModel { orderID = order }).Status);
            Assert.Contains("准时", Get<ICustomerInfoService>().ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel()).RatingTags);
        }

        [Fact]
        public void ARespondentCancelsAResponseFromTheirList()
        {
            Users.NewUser();
            var demand = Publish();
            Users.NewUser();
            var response = Get<IDemandResponseService>().ResponseDatingDemand(new DemandResponseRequestModel { demandId = demand }).ResponsId;
            app.Open(() => new DalvaTo.XamarinForm.Views.ResponseList(), "约会地点:KTV");
            app.Do("tap 取消");
            // The first answer closes the 取消成功 notice and the second reloads the list without the
            // row. In the store the response is only flagged Deleted; the record is not removed.
            Assert.Contains("取消成功", app.Do("answer 确定"));
            Assert.DoesNotContain("约会地点:KTV", app.Do("answer 确定"));
            Assert.True(app.Store.Responses.Single(r => r.Id == response).Deleted);
            app.Do("back");
        }

        [Fact]
        public void APublishedDemandEndsInAnOrderOnBothSides()
        {
            var (publisher, singer, demand, chosen) = Deal();
            Assert.True(chosen.Result, chosen.Message);
            Assert.Equal(1, Get<IOrderCenterService>().MyOrganized(new MyOrderCenterRequestModel()).Result.Single(o => o.DemandId == demand).OrderNum);
            Users.As(singer);
            Assert.Equal(chosen.Message, Get<IOrderCenterService>().MyJoin(new MyOrderCenterRequestModel()).Result.Single(o => o.DemandId == demand).OrderId);
        }

        [Fact]
        public void EachTapOnThePublishersResponderStripShowsTheNextFive()
        {
            var publisher = Users.NewUser();
            var demand = Publish();
            // Six singers each respond, and their nicknames are kept in the order they responded.
            var names = Enumerable.Range(0, 6).Select(i =>
            {
                var singer = Users.NewUser();
                Get<IDemandResponseService>().ResponseDatingDemand(new DemandResponseRequestModel { demandId = demand });
                return app.Store.UserByToken(singer).Profile.NickName;
            }).ToList();
            Users.As(publisher);
            app.Open(() => new DalvaTo.XamarinForm.Views.PersonnelScreening(demand), names[0]);
            // With six responders the first tap on HYP shows the sixth one, and the second tap
            // moves past it.
            Assert.Contains(names[5], app.Do("tap HYP"));
            Assert.DoesNotContain(names[5], app.Do("tap HYP"));
            app.Do("back");
        }

        [Fact]
        public void AnOrderThePayStandInLeftUnpaidStaysUnpaid()
        {
            var (_, _, demand, chosen) = Deal();
            var pay = Get<IPaymentService>();
            var finished = new ManualResetEventSlim();
            AlipayResult result = null;
            // The handler records the result and releases the wait. It is removed afterwards so a
            // later test's payment does not call it.
            EventHandler<AlipayResult> done = (s, r) => { result = r; finished.Set(); };
            pay.OnPayFinished += done;
            pay.Alipay(chosen.OrderInfo);
            // Waits at most ten seconds for OnPayFinished; if the event never comes, the test
            // fails instead of hanging.
            Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
            pay.OnPayFinished -= done;
            // A result other than 9000, together with OrderIsPay answering false, shows the order
            // was left unpaid.
            Assert.NotEqual("9000", result.ResultStatus);
            Assert.False(Get<IOrderCenterService>().OrderIsPay(new OrderPayNoModel { OrderNo = chosen.Message }));
        }

        [Fact]
        public void APaidOrderIsRefundedAsTheChargeBackPageDoes()
        {
            var (_, _, demand, _) = Deal();
            var order = Paid(demand);
            var orders = Get<IOrderCenterService>();
            // Refunds an order already marked paid. AutoChargeBack with IsApply false turns the
            // order 失效, and the refund message contains the account balance with two decimals.
            var refund = orders.ChargeBackOrder(new ChargeBackOrderRequestModel { ChargeBackType = ChargeBackType.AutoChargeBack, OrderId = order, IsApply = false, Description = "" });
            Assert.True(refund.Statu, refund.Msg);
            Assert.Equal(OrderStatus.失效, orders.OrderInfo(new ServantOrderEndModel { orderID = order }).Status);
            Assert.Contains(Get<IShowAccountMsgService>().ShowAccountBalance().Balance.ToString("0.00"), refund.Msg);
        }

        [Fact]
        public void AReservedRoomIsListedInTheOrderCentresRoomTab()
        {
            Users.NewUser();
            var merchant = Get<IBusinessInfoService>().GetBusinessLst(new BusinessInfoListRequest { Longitude = 116.39, Latitude = 39.90 }).Result.First();
            var details = Get<IBusinessDetailsService>().GetBusinessDetails(new BusinessDetailsModel { businessID = merchant.ID });
            var room = details.rooms.First().ID;
            // The room's ID is sent as ResponseID, together with the DemandID taken from the
            // business details. A non-empty PayNo shows the booking made an order.
            var reserved = Get<IBusinessRoomService>().GetBusinessRoom(new DemandIDandResponseID { DemandID = details.DemandID, ResponseID = room });
            Assert.False(string.IsNullOrEmpty(reserved.PayNo));
            // Single assumes this fresh user has exactly one room order; the order must name the
            // booked room and still be 未支付.
            var order = Get<IOrderCenterService>().RoomOrder(new MyOrderCenterRequestModel()).Result.Single();
            Assert.Equal(room, order.RoomId);
            Assert.Equal(OrderPayStatus.未支付, order.PayStatus);
        }
    }
}
