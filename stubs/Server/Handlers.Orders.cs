// Stand-in server: dating orders (choose, start, end), order centre, refunds and payments. Payment
// itself is the pay service's: nothing here marks an order paid; the paid check only reads it.
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        private Order OrderOf(int id, User party)
        {
            var o = _store.Orders.FirstOrDefault(x => x.Id == id) ?? throw new ApiException("订单不存在", FaileType.数据查询错误);
            if (party != null && o.DemandUserId != party.Id && o.ResponseUserId != party.Id) throw new ApiException("不是您的订单");
            return o;
        }

        /// <summary>
        /// Unlike an order string made by the Alipay service, this one carries no partner, seller
        /// or signature fields; it holds only the order number, subject and amount.
        /// </summary>
        private static string PayString(string orderNo, decimal amount, string subject)
        {
            return "out_trade_no=\"" + orderNo + "\"&subject=\"" + subject + "\"&total_fee=\"" + amount.ToString("0.00") + "\"";
        }

        private Order CreateOrder(Demand d, DemandResponse resp)
        {
            resp.IsChosen = true;
            var o = new Order
            {
                Id = _store.NextId(), DemandId = d.Id, ResponseId = resp.Id, DemandUserId = d.UserId, ResponseUserId = resp.UserId,
                Price = d.Request.datingType == DatingType.免费约 ? 0 : d.Request.totalPrice,
                Status = OrderStatus.执行中, RecordStatus = OrderRecordStatu.等待开始, PayStatus = OrderPayStatus.未支付, CreateTime = DateTime.Now
            };
            o.OrderNo = "YC" + DateTime.Now.ToString("yyyyMMdd") + o.Id.ToString("000000");
            _store.Orders.Add(o);
            return o;
        }

        /// <summary>The publisher chooses a responder: an unpaid order is made and its pay string returned.</summary>
        [Api(ApiFunctionType.选择响应者)]
        private MyDatingDemandDetailsUserModel ChooseResponder(Call call)
        {
            return Choose(call, call.Get<ResponseChooseRequestModel>().responseID);
        }

        private MyDatingDemandDetailsUserModel Choose(Call call, int responseId)
        {
            var resp = _store.Responses.FirstOrDefault(r => r.Id == responseId && !r.Deleted) ?? throw new ApiException("响应不存在", FaileType.数据查询错误);
            var d = DemandOf(resp.DemandId);
            if (d.UserId != call.User.Id) throw new ApiException("不是您的需求");
            var order = _store.Orders.FirstOrDefault(o => o.ResponseId == resp.Id && o.Status == OrderStatus.执行中);
            if (order == null)
            {
                if (_store.Responses.Count(r => r.DemandId == d.Id && r.IsChosen && !r.Deleted) >= d.Request.num) return new MyDatingDemandDetailsUserModel { Result = false, Message = "已选满" };
                order = CreateOrder(d, resp);
                _hub.Notify(resp.UserId, call.User, ClientMessageType.服务者抢单成功致服务者, call.User.Profile.NickName + " 选择了您", d.Id, resp.Id, order.Id);
            }
            return new MyDatingDemandDetailsUserModel { Result = true, Message = order.OrderNo, OrderInfo = PayString(order.OrderNo, order.Price, "约唱订单") };
        }

        /// <summary>A free ("friendship") dating: the order for the response, nothing to pay.</summary>
        [Api(ApiFunctionType.友情约生成订单)]
        private BoolResultModel FriendshipOrder(Call call)
        {
            var resp = _store.Responses.FirstOrDefault(r => r.Id == call.Get<DeleteDemandRequestModel>().ResponseId && !r.Deleted);
            if (resp == null) return Bool(false);
            var d = DemandOf(resp.DemandId);
            if (d.UserId != call.User.Id) throw new ApiException("不是您的需求");
            if (!_store.Orders.Any(o => o.ResponseId == resp.Id)) _hub.Notify(resp.UserId, call.User, ClientMessageType.服务者抢单成功致服务者, call.User.Profile.NickName + " 选择了您", d.Id, resp.Id, CreateOrder(d, resp).Id);
            return Bool(true);
        }

        private MyOrderCenterResponseModel OrderRow(Order o)
        {
            var d = _store.Demands.First(x => x.Id == o.DemandId);
            var other = _store.UserById(o.ResponseUserId).Profile;
            return new MyOrderCenterResponseModel
            {
                ResponseTime = _store.Responses.FirstOrDefault(r => r.Id == o.ResponseId)?.Time, IsShow = true, OrderNum = _store.Orders.Count(x => x.DemandId == d.Id),
                DemandStatus = d.Status == CustomerDatingDemandStatus.进行中 ? OrderStatus.执行中 : OrderStatus.完结, ID = o.Id, Name = other.NickName,
                DemandUserID = o.DemandUserId, ResponseUserID = o.ResponseUserId, totalPrice = d.Request.totalPrice, Price = o.Price,
                ResponseIsEnd = o.ResponseEndTime.HasValue, OrderId = o.OrderNo, DemandIsEnd = o.DemandEndTime.HasValue, Amount = o.Price, GenerateTime = o.CreateTime,
                Status = o.Status, UserStatus = EnumDefine.NameOf(o.RecordStatus), StatuBtn = EnumDefine.NameOf(o.PayStatus), OrderType = OrderCenterOrderType.发起的约唱订单,
                Place = d.Request.datingAddress, HeadImage = other.HeadPath, CircleHeadImage = other.HeadCirclePath, Sex = other.Sex, Num = d.Request.num,
                StartTime = o.ResponseStartTime, EndTime = o.DemandEndTime, Address = d.Request.datingAddress, ContactNumber = _store.UserById(o.ResponseUserId).Phone,
                PayTime = o.PayTime, OrderRecordStatus = o.RecordStatus, PayStatus = o.PayStatus, DemandHasRating = o.DemandHasRating
            };
        }

        [Api(ApiFunctionType.我发起的约唱)]
        private SplitPageResult<MyOrganizedModel> MyOrganized(Call call)
        {
            var req = call.Get<MyOrderCenterRequestModel>();
            var rows = _store.Demands.Where(d => d.UserId == call.User.Id && !d.Deleted && d.Status != CustomerDatingDemandStatus.已删除).OrderByDescending(d => d.CreateTime).Select(d => new MyOrganizedModel
            {
                DemandId = d.Id, OrderType = OrderCenterOrderType.发起的约唱订单, Amount = d.Request.totalPrice, Sex = d.Request.sex, Num = d.Request.num,
                Place = d.Request.datingAddress, PlaceView = d.Request.datingAddress, OrderNum = _store.Orders.Count(o => o.DemandId == d.Id),
                Status = d.Status, PublishTime = d.CreateTime, DatingTime = d.Request.datingTime,
                DeleteBtnInfo = new DeleteBtnModel { DemandId = d.Id, IsShowBtn = d.Status != CustomerDatingDemandStatus.进行中 }
            });
            return SplitPage(call, rows, req.Page);
        }

        [Api(ApiFunctionType.我参加的约唱)]
        private SplitPageResult<MyJoinModel> MyJoin(Call call)
        {
            var req = call.Get<MyOrderCenterRequestModel>();
            var rows = _store.Orders.Where(o => o.ResponseUserId == call.User.Id && !o.ResponseDeleted).OrderByDescending(o => o.CreateTime).Select(o =>
            {
                var d = _store.Demands.First(x => x.Id == o.DemandId);
                return new MyJoinModel
                {
                    DemandId = d.Id, OrderId = o.OrderNo, Amount = o.Price, OrderType = OrderCenterOrderType.参加约唱的订单, Sex = d.Request.sex, Num = d.Request.num,
                    Place = d.Request.datingAddress, PlaceView = d.Request.datingAddress, OrderNum = _store.Orders.Count(x => x.DemandId == d.Id), Status = d.Status,
                    JoinStatus = o.Status, PublishTime = d.CreateTime, DatingTime = d.Request.datingTime, Rating = new IsRatingModel { IsRating = o.ResponseHasRating, OrderId = o.Id }
                };
            });
            return SplitPage(call, rows, req.Page);
        }

        /// <summary>A demand with its orders (ID: the demand). Number and SimplePrice stay empty: MyOrders writes them (num + "人", totalPrice + "元/人").</summary>
        [Api(ApiFunctionType.订单详情, ApiFunctionType.订单中心订单详情)]
        private OrderDetailModel OrderDetail(Call call)
        {
            var d = DemandOf(call.GetInt());
            var orders = _store.Orders.Where(o => o.DemandId == d.Id && (d.UserId == call.User.Id || o.ResponseUserId == call.User.Id)).ToList();
            if (d.UserId != call.User.Id && orders.Count == 0) throw new ApiException("不是您的订单");
            var r = d.Request;
            return new OrderDetailModel
            {
                Id = d.Id, num = r.num, createTime = r.createTime, datingTime = r.datingTime, datingAddress = r.datingAddress,
                timenn = r.duration + "小时", sex = r.sex, datingType = r.datingType, totalPrice = r.totalPrice, AllPrice = r.totalPrice.ToString("0.00"),
                Price = r.totalPrice / Math.Max(r.num, 1), Longitude = r.Longitude, Latitude = r.Latitude,
                ResponseIsEnd = orders.Count > 0 && orders.All(o => o.ResponseEndTime.HasValue), duration = r.duration, sysAreaID = r.sysAreaID,
                status = d.Status == CustomerDatingDemandStatus.进行中 ? OrderStatus.执行中 : OrderStatus.完结, endTime = r.endTime, publishStatus = r.publishStatus,
                isPubPersnolInfo = r.isPubPersnolInfo, Condition = r.Condition, OrderUserList = orders.Select(OrderRow).ToList()
            };
        }

        /// <summary>The publisher deletes a demand: an open one is closed and its unpaid orders lapse; it leaves the list.</summary>
        [Api(ApiFunctionType.订单删除)]
        private BoolResultModel DeleteDemand(Call call)
        {
            var d = DemandOf(call.GetInt());
            if (d.UserId != call.User.Id) throw new ApiException("不是您的需求");
            if (_store.Orders.Any(o => o.DemandId == d.Id && o.Status == OrderStatus.执行中 && o.PayStatus == OrderPayStatus.已支付)) throw new ApiException("有已支付的订单未完成，不能删除");
            foreach (var o in _store.Orders.Where(o => o.DemandId == d.Id && o.Status == OrderStatus.执行中)) o.Status = OrderStatus.失效;
            d.Status = CustomerDatingDemandStatus.已删除;
            return Bool(true);
        }

        [Api(ApiFunctionType.订单中心删除订单)]
        private BoolResultModel OrderCenterDelete(Call call)
        {
            var req = call.Get<DeleteOrderModel>();
            switch (req.Type)
            {
                case OrderCenterOrderType.发起的约唱订单:
                    var d = DemandOf(req.ID);
                    if (d.UserId != call.User.Id || d.Status == CustomerDatingDemandStatus.进行中) return Bool(false);
                    d.Deleted = true;
                    return Bool(true);
                case OrderCenterOrderType.参加约唱的订单:
                    var joined = _store.Orders.Where(o => o.DemandId == req.ID && o.ResponseUserId == call.User.Id && o.Status != OrderStatus.执行中).ToList();
                    joined.ForEach(o => o.ResponseDeleted = true);
                    return Bool(joined.Count > 0);
                default:
                    var room = _store.RoomOrders.FirstOrDefault(o => o.Id == req.ID && o.UserId == call.User.Id && o.Status != OrderStatus.执行中);
                    if (room == null) return Bool(false);
                    room.Deleted = true;
                    return Bool(true);
            }
        }

        /// <summary>The caller's orders as a publisher not yet confirmed as ended (the app sends 1, not a demand).</summary>
        [Api(ApiFunctionType.未结算人员列表)]
        private List<MyUnsettledPersonnelResponseModel> Unsettled(Call call)
        {
            return _store.Orders.Where(o => o.DemandUserId == call.User.Id && o.Status == OrderStatus.执行中).Select(o =>
            {
                var d = DemandOf(o.DemandId);
                var u = _store.UserById(o.ResponseUserId);
                var btn = new BtnValue { OrderId = o.Id, isvisible = o.PayStatus == OrderPayStatus.已支付, Price = o.Price, DatingTime = d.Request.datingTime, PayStatus = o.PayStatus };
                return new MyUnsettledPersonnelResponseModel
                {
                    OrderId = o.Id, ResponseUserId = u.Id, NickName = u.Profile.NickName, HeadImage = u.Profile.HeadPath, Sex = u.Profile.Sex, OrderStatus = o.Status,
                    StartTime = o.ResponseStartTime ?? d.Request.datingTime, Price = o.Price, time = d.Request.datingTime.ToString("yyyy-MM-dd HH:mm"), status = EnumDefine.NameOf(o.RecordStatus),
                    BtnValue = btn, ChargeBackBtn = btn, DatingTime = d.Request.datingTime, PayStatus = o.PayStatus, OrderRecordStatus = o.RecordStatus, Phone = u.Phone,
                    HeadImgClick = new HeadImgClick { HeadPath = u.Profile.HeadPath, DemandId = d.Id, ResponseUserId = u.Id, ResponseId = o.ResponseId }
                };
            }).ToList();
        }

        /// <summary>The basic information of an order (orderID: the order, or a demand's first order).</summary>
        [Api(ApiFunctionType.结束响应生成订单, ApiFunctionType.获取订单基本信息)]
        private MyOrderCenterResponseModel OrderInfo(Call call)
        {
            var id = call.Get<ServantOrderEndModel>().orderID;
            var o = _store.Orders.FirstOrDefault(x => x.Id == id) ?? _store.Orders.FirstOrDefault(x => x.DemandId == id && (x.DemandUserId == call.User.Id || x.ResponseUserId == call.User.Id));
            if (o == null) throw new ApiException("订单不存在", FaileType.数据查询错误);
            return OrderRow(OrderOf(o.Id, call.User));
        }

        [Api(ApiFunctionType.查询是否支付成功)]
        private OrderPayIsPayType IsPaid(Call call)
        {
            var r = call.Get<OrderPayNoModel>();
            var order = _store.Orders.FirstOrDefault(o => o.OrderNo == r.OrderNo || (o.DemandId == r.DemandID && o.ResponseId == r.ResponseID));
            var room = _store.RoomOrders.FirstOrDefault(o => o.OrderNo == r.OrderNo);
            return new OrderPayIsPayType { OrderPay = (order?.PayStatus ?? room?.PayStatus) == OrderPayStatus.已支付 };
        }

        private ServantOrderStartReturnModel ServantRow(Order o)
        {
            return new ServantOrderStartReturnModel
            {
                OrderID = o.OrderNo, DemandCustomerUserID = o.DemandUserId, ResponseCustomerUserID = o.ResponseUserId, Price = o.Price, Status = o.Status, CreateTime = o.CreateTime,
                PayStatus = o.PayStatus, PayTime = o.PayTime ?? default, StartTime = o.ResponseStartTime, EndTime = o.DemandEndTime, DemandHasRating = o.DemandHasRating,
                ResponseHasRating = o.ResponseHasRating, ResponseIsStart = o.ResponseStartTime.HasValue, ResponseStartTime = o.ResponseStartTime,
                ResponseIsEnd = o.ResponseEndTime.HasValue, ResponseEndTime = o.ResponseEndTime, DemandIsEnd = o.DemandEndTime.HasValue, DemandEndTime = o.DemandEndTime
            };
        }

        private Order ServantOrder(Call call, int orderId)
        {
            var o = OrderOf(orderId, call.User);
            if (o.ResponseUserId != call.User.Id) throw new ApiException("不是您的订单");
            if (o.Status != OrderStatus.执行中) throw new ApiException("订单已结束");
            if (o.Price > 0 && o.PayStatus != OrderPayStatus.已支付) throw new ApiException("订单未支付");
            return o;
        }

        [Api(ApiFunctionType.服务者订单开始, ApiFunctionType.开始约会)]
        private List<ServantOrderStartReturnModel> ServantStart(Call call)
        {
            var o = ServantOrder(call, call.Get<ServantOrderStartModel>().orderID);
            o.ResponseStartTime = o.ResponseStartTime ?? DateTime.Now;
            o.RecordStatus = OrderRecordStatu.约会开始;
            _hub.Notify(o.DemandUserId, call.User, ClientMessageType.服务者开始服务, call.User.Profile.NickName + " 已开始服务", o.DemandId, o.ResponseId, o.Id);
            return new List<ServantOrderStartReturnModel> { ServantRow(o) };
        }

        [Api(ApiFunctionType.服务者订单结束, ApiFunctionType.结束约会)]
        private List<ServantOrderEndReturnModel> ServantEnd(Call call)
        {
            var o = ServantOrder(call, call.Get<ServantOrderEndModel>().orderID);
            // The singer's order panel sends this code from its 开始 button: an order not yet started starts here.
            if (!o.ResponseStartTime.HasValue) ServantStart(call);
            else o.ResponseEndTime = o.ResponseEndTime ?? DateTime.Now;
            var row = ServantRow(o);
            return new List<ServantOrderEndReturnModel> { Copy(new ServantOrderEndReturnModel(), e => Newtonsoft.Json.JsonConvert.PopulateObject(Newtonsoft.Json.JsonConvert.SerializeObject(row), e)) };
        }

        [Api(ApiFunctionType.服务者登录订单查询)]
        private List<ServantOrderSelecReturntModel> ServantOrders(Call call)
        {
            return _store.Orders.Where(o => o.ResponseUserId == call.User.Id && o.Status == OrderStatus.执行中).Select(ServantOrderOf).ToList();
        }

        /// <summary>The publisher confirms the end: the order completes and the singer's money is on its way for the lock time.</summary>
        [Api(ApiFunctionType.需求者订单结束确认)]
        private DemandOrderEndResponseModel DemandEnd(Call call)
        {
            var o = OrderOf(call.Get<DemandOrderEndModel>().OrderID, call.User);
            if (o.DemandUserId != call.User.Id) throw new ApiException("不是您的订单");
            if (o.Status != OrderStatus.执行中) throw new ApiException("订单已结束");
            if (o.Price > 0 && o.PayStatus != OrderPayStatus.已支付) throw new ApiException("订单未支付");
            var lockHours = (double)_store.ParaDecimal(SysParaType.约唱订单在途资金冻结时间, 72);
            o.DemandEndTime = DateTime.Now;
            o.Status = OrderStatus.完结;
            o.RecordStatus = OrderRecordStatu.约会完成;
            if (o.Price > 0)
            {
                var fee = _store.ParaDecimal(SysParaType.平台普通歌手服务费收费比例, 0);
                _store.Money.Add(new MoneyRecord { UserId = o.ResponseUserId, Time = DateTime.Now, InOrOut = AmountInOrOut.收入, Amount = o.Price * (1 - fee), Source = FinancialRecordSourceType.约唱订单, OrderNo = o.OrderNo });
            }
            var d = DemandOf(o.DemandId);
            if (!_store.Orders.Any(x => x.DemandId == d.Id && x.Status == OrderStatus.执行中)) d.Status = CustomerDatingDemandStatus.结束;
            _hub.Notify(o.ResponseUserId, call.User, ClientMessageType.需求者确认结束, call.User.Profile.NickName + " 已确认约唱结束", o.DemandId, o.ResponseId, o.Id);
            return new DemandOrderEndResponseModel { OrderID = o.Id, EndTime = o.DemandEndTime.Value, MoneyLockTime = lockHours };
        }

        // ---- refunds ----

        [Api(ApiFunctionType.获取退单相关信息)]
        private ChargeBackInfoResponseModel ChargeBackInfo(Call call)
        {
            var o = OrderOf(call.Get<ChargeBackInfoRequestModel>().OrderId, call.User);
            var datingTime = DemandOf(o.DemandId).Request.datingTime;
            return new ChargeBackInfoResponseModel { PayStatus = o.PayStatus, OrderRecordStatus = o.RecordStatus, Amount = Math.Round(o.Price * (1 - RefundRatio(datingTime)), 2), DatingTime = datingTime };
        }

        /// <summary>The publisher cancels an order: it lapses; a paid one is refunded less the ratio for the time left.</summary>
        private string Refund(User user, Order o)
        {
            if (o.DemandUserId != user.Id) throw new ApiException("不是您的订单");
            if (o.Status != OrderStatus.执行中 || o.RecordStatus == OrderRecordStatu.退款完成) throw new ApiException("订单已结束");
            if (o.ResponseStartTime.HasValue) throw new ApiException("服务已开始，不能退单");
            o.Status = OrderStatus.失效;
            o.RecordStatus = OrderRecordStatu.退款完成;
            var msg = "退单成功";
            if (o.PayStatus == OrderPayStatus.已支付)
            {
                o.RefundAmount = Math.Round(o.Price * (1 - RefundRatio(DemandOf(o.DemandId).Request.datingTime)), 2);
                o.PayStatus = OrderPayStatus.已退款;
                user.Balance += o.RefundAmount;
                _store.Money.Add(new MoneyRecord { UserId = user.Id, Time = DateTime.Now, InOrOut = AmountInOrOut.收入, Amount = o.RefundAmount, Source = FinancialRecordSourceType.订单退款, OrderNo = o.OrderNo, GotTime = DateTime.Now });
                msg = "退单成功，退款" + o.RefundAmount.ToString("0.00") + "元已退至账户余额";
            }
            var resp = _store.Responses.FirstOrDefault(r => r.Id == o.ResponseId);
            if (resp != null) resp.IsChosen = false;
            _hub.Notify(o.ResponseUserId, user, ClientMessageType.约唱退单致响应者, user.Profile.NickName + " 取消了约唱订单", o.DemandId, o.ResponseId, o.Id);
            return msg;
        }

        [Api(ApiFunctionType.用户退单)]
        private ChargeBackResponseModel UserChargeBack(Call call)
        {
            return new ChargeBackResponseModel { Status = true, Msg = Refund(call.User, OrderOf(call.Get<ChargeBackRequestModel>().OrderId, call.User)) };
        }

        [Api(ApiFunctionType.退款流程)]
        private ChargeBackOrderResponseModel ChargeBackOrder(Call call)
        {
            var r = call.Get<ChargeBackOrderRequestModel>();
            if (r.ChargeBackType == ChargeBackType.包房订单用户退单) return new ChargeBackOrderResponseModel { Statu = true, Msg = RoomRefund(call.User, r.OrderId) };
            return new ChargeBackOrderResponseModel { Statu = true, Msg = Refund(call.User, OrderOf(r.OrderId, call.User)) };
        }

        [Api(ApiFunctionType.包房订单退单)]
        private BoolResultModel RoomChargeBack(Call call)
        {
            RoomRefund(call.User, call.Get<ChargeBackOrderModel>().ID);
            return Bool(true);
        }

        // ---- payments ----

        [Api(ApiFunctionType.支付显示详情, ApiFunctionType.支付需求显示)]
        private ShowPayDemandDetailReturnModel PayDetail(Call call)
        {
            var r = call.Get<DemandIDandResponseID>();
            // the publisher's 我要约 on a responder opens the pay page with no order yet: the choice makes the unpaid order
            if (!_store.Orders.Any(x => x.DemandId == r.DemandID && x.ResponseId == r.ResponseID)) Choose(call, r.ResponseID);
            var o = _store.Orders.FirstOrDefault(x => x.DemandId == r.DemandID && x.ResponseId == r.ResponseID && x.DemandUserId == call.User.Id) ?? throw new ApiException("订单不存在", FaileType.数据查询错误);
            return new ShowPayDemandDetailReturnModel
            {
                DemandCustomerUserID = o.DemandUserId, DemandID = o.DemandId, Balance = call.User.Balance, TotalPrice = o.Price,
                NeedToPay = o.PayStatus == OrderPayStatus.已支付 ? 0 : o.Price, OrderNo = o.OrderNo, OrderString = PayString(o.OrderNo, o.Price, "约唱订单")
            };
        }

        [Api(ApiFunctionType.需求方支付订单时获取支付宝OrderString)]
        private AlipayOrderStringModel AlipayOrderString(Call call)
        {
            return new AlipayOrderStringModel { OrderString = PayDetail(call).OrderString };
        }

        [Api(ApiFunctionType.获取支付宝认证客服端字符串)]
        private GetPayTreasureStringModel AlipayAuthString(Call call)
        {
            // A fixed string with no signature, unlike an Alipay auth string, which is signed.
            return new GetPayTreasureStringModel { Paystring = "app_name=\"mc\"&biz_type=\"openservice\"&target_id=\"" + call.User.Id + "\"" };
        }
    }
}
