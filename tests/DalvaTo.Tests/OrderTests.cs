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
    /// <summary>Issue 8: demands, responses, orders, payment and refunds, through the app's own services.</summary>
    [Collection("phone")]
    public class OrderTests : System.IDisposable
    {
        readonly PhoneFixture app;
        public OrderTests(PhoneFixture app) { this.app = app; }
        public void Dispose() => Users.LogOut();

        static T Get<T>() where T : class => DependencyService.Get<T>();

        /// <summary>One user publishes, another finds and responds, the publisher sees the response and chooses.</summary>
        static (string publisher, string singer, int demand, MyDatingDemandDetailsUserModel chosen) Deal()
        {
            var publisher = Users.NewUser();
            var demand = Get<ICustomerDemandService>().DemandCreate(new CustomerDatingDemanCreatRequestdModel
            {
                num = 1, datingTime = DateTime.Now.AddDays(2), datingAddress = "KTV", datingType = DatingType.付费约, totalPrice = 300,
                Longitude = 116.40m, Latitude = 39.91m, duration = 3, sysAreaID = 1
            }).Id;
            var singer = Users.NewUser();
            Assert.Contains(Get<ICustomerDemandService>().DemandSerch(new DemandSercheRequestModel { Longitude = 116.39, Latitude = 39.90, DatingType = DatingType.付费约 }), d => d.Id == demand);
            var response = Get<IDemandResponseService>().ResponseDatingDemand(new DemandResponseRequestModel { demandId = demand }).ResponsId;
            Users.As(publisher);
            Assert.Contains(Get<ICustomerDemandService>().DemandChooseShow(new DemandChooseModel { demandID = demand }).Result, r => r.Id == response);
            return (publisher, singer, demand, Get<IDemandResponseService>().ConfirmCustomer(new ResponseChooseRequestModel { responseID = response }));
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
        public void AnOrderThePayStandInLeftUnpaidStaysUnpaid()
        {
            var (_, _, demand, chosen) = Deal();
            var pay = Get<IPaymentService>();
            var finished = new ManualResetEventSlim();
            AlipayResult result = null;
            EventHandler<AlipayResult> done = (s, r) => { result = r; finished.Set(); };
            pay.OnPayFinished += done;
            pay.Alipay(chosen.OrderInfo);
            Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
            pay.OnPayFinished -= done;
            Assert.NotEqual("9000", result.ResultStatus);
            Assert.False(Get<IOrderCenterService>().OrderIsPay(new OrderPayNoModel { OrderNo = chosen.Message }));
        }

        [Fact]
        public void ARefundEndsTheOrder()
        {
            var (_, singer, demand, _) = Deal();
            var orders = Get<IOrderCenterService>();
            var order = orders.OrderInfo(new ServantOrderEndModel { orderID = demand });
            Assert.Equal(OrderStatus.执行中, order.Status);
            Assert.True(orders.ChargeBack(new ChargeBackRequestModel { OrderId = order.ID }).Status);
            Assert.Equal(OrderStatus.失效, orders.OrderInfo(new ServantOrderEndModel { orderID = order.ID }).Status);
        }

        [Fact]
        public void AReservedRoomIsListedInTheOrderCentresRoomTab()
        {
            Users.NewUser();
            var merchant = Get<IBusinessInfoService>().GetBusinessLst(new BusinessInfoListRequest { Longitude = 116.39, Latitude = 39.90 }).Result.First();
            var details = Get<IBusinessDetailsService>().GetBusinessDetails(new BusinessDetailsModel { businessID = merchant.ID });
            var room = details.rooms.First().ID;
            var reserved = Get<IBusinessRoomService>().GetBusinessRoom(new DemandIDandResponseID { DemandID = details.DemandID, ResponseID = room });
            Assert.False(string.IsNullOrEmpty(reserved.PayNo));
            var order = Get<IOrderCenterService>().RoomOrder(new MyOrderCenterRequestModel()).Result.Single();
            Assert.Equal(room, order.RoomId);
            Assert.Equal(OrderPayStatus.未支付, order.PayStatus);
        }
    }
}
