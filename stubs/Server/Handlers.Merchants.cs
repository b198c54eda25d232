// Stand-in server: merchants, rooms and room orders, the agent and its merchants.
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        private (Merchant Merchant, BusinessRoomResponseModel Room) RoomOf(int roomId)
        {
            foreach (var m in _store.Merchants)
                foreach (var r in m.Rooms)
                    if (r.ID == roomId) return (m, r);
            throw new ApiException("包房不存在", FaileType.数据查询错误);
        }

        [Api(ApiFunctionType.商户列表, Anonymous = true)]
        private SplitPageResult<BusinessInfoListResponseModel> Merchants(Call call)
        {
            var r = call.Get<BusinessInfoListRequest>();
            var rows = _store.Merchants.Select(m => Copy(m.Info, i => i.Distance = Distance(r.Latitude, r.Longitude, i.Latitude, i.Longitude).ToString("0.00")));
            if (r.Area != null && r.Area.ID > 1) { var areas = AreaAndBelow(r.Area.ID); rows = rows.Where(i => areas.Contains(i.AreaID)); }
            var prices = _store.Merchants.ToDictionary(m => m.Info.ID, m => m.Rooms.Count == 0 ? 0 : m.Rooms.Min(x => x.Price));
            return SplitPage(call, Ordered(rows, r.OrderType, i => double.Parse(i.Distance), i => prices[i.ID]), r.Page);
        }

        [Api(ApiFunctionType.商户详情, Anonymous = true)]
        private BusinessDetailsReturnModel MerchantDetails(Call call)
        {
            var id = call.Get<BusinessDetailsModel>().businessID;
            var m = _store.Merchants.FirstOrDefault(x => x.Info.ID == id) ?? throw new ApiException("商户不存在", FaileType.数据查询错误);
            var i = m.Info;
            return new BusinessDetailsReturnModel
            {
                ID = i.ID, DemandID = call.User == null ? 0 : OpenDemandOf(call.User)?.Id ?? 0, Name = i.Name, Address = i.Address, Contacts = i.Contacts,
                ContactNumber = i.ContactNumber, BussinessStartTime = i.BussinessStartTime, BusinessEndTime = i.BusinessEndTime,
                rooms = m.Rooms.Select(r => Copy(r, c => { c.BusinessName = i.Name; c.Address = i.Address; })).ToList(),
                path = string.IsNullOrEmpty(i.Path) ? new List<string>() : new List<string> { i.Path }
            };
        }

        private RoomOrder OpenRoomOrder(User user, int roomId, int demandId)
        {
            var (m, room) = RoomOf(roomId);
            var o = _store.RoomOrders.FirstOrDefault(x => x.UserId == user.Id && x.RoomId == roomId && x.Status == OrderStatus.执行中 && x.PayStatus == OrderPayStatus.未支付);
            if (o != null) return o;
            var amount = room.PreOrderType == PreOrderType.全额预付 ? room.TotalPrice : room.PreOrderType == PreOrderType.按比例预付 ? Math.Round(room.TotalPrice * room.PaymentRatio, 2) : 0;
            o = new RoomOrder
            {
                Id = _store.NextId(), UserId = user.Id, DemandId = demandId, MerchantId = m.Info.ID, RoomId = roomId, TotalAmount = room.TotalPrice, OrderAmount = amount,
                Status = OrderStatus.执行中, PayStatus = OrderPayStatus.未支付, CreateTime = DateTime.Now, PreOrderTime = DateTime.Now
            };
            o.OrderNo = "BF" + DateTime.Now.ToString("yyyyMMdd") + o.Id.ToString("000000");
            _store.RoomOrders.Add(o);
            return o;
        }

        /// <summary>A room to book: its state, and the caller's unpaid order for it with its pay string.</summary>
        [Api(ApiFunctionType.包房详情, ApiFunctionType.包房订单支付)]
        private BusinessRoomResponseModel Room(Call call)
        {
            var r = call.Get<DemandIDandResponseID>();
            var (m, room) = RoomOf(r.ResponseID);
            var o = OpenRoomOrder(call.User, room.ID, r.DemandID);
            return Copy(room, c =>
            {
                c.BusinessName = m.Info.Name;
                c.Address = m.Info.Address;
                c.PayNo = o.OrderNo;
                c.Price = o.OrderAmount;
                c.OrderInfo = PayString(o.OrderNo, o.OrderAmount, m.Info.Name + room.Name);
            });
        }

        [Api(ApiFunctionType.包房预订)]
        private RoomReserveReturnModel ReserveRoom(Call call)
        {
            var o = OpenRoomOrder(call.User, call.Get<RoomReserveModel>().roomID, 0);
            var (_, room) = RoomOf(o.RoomId);
            return new RoomReserveReturnModel
            {
                TotalPrice = room.TotalPrice, Price = room.Price, PreOrderTime = o.PreOrderTime.ToString("yyyy-MM-dd HH:mm"), Status = o.Status, StartTime = o.PreOrderTime,
                EndTime = o.EndTime ?? o.PreOrderTime, TotalAmount = o.TotalAmount, OrderID = o.OrderNo, OrderAmount = o.OrderAmount, PayStatus = o.PayStatus, PayTime = o.PayTime, CreateTime = o.CreateTime
            };
        }

        private RoomOrder RoomOrderOf(User user, int id)
        {
            return _store.RoomOrders.FirstOrDefault(o => o.Id == id && o.UserId == user.Id) ?? throw new ApiException("订单不存在", FaileType.数据查询错误);
        }

        private BusinessRoomOrderAdditionResponseModel Addition(RoomOrder o)
        {
            var (m, room) = RoomOf(o.RoomId);
            return new BusinessRoomOrderAdditionResponseModel
            {
                ID = o.Id, Name = room.Name, No = room.No, Price = o.TotalAmount - o.OrderAmount, path = room.path, BusinessName = m.Info.Name, Address = m.Info.Address,
                OrderInfo = PayString(o.OrderNo, o.TotalAmount - o.OrderAmount, m.Info.Name + room.Name), PayNo = o.OrderNo, AdditionRemark = "消费余款",
                AdditionTime = o.CreateTime, PayStatus = o.PayStatus, UserID = o.UserId
            };
        }

        [Api(ApiFunctionType.包房追加订单详情)]
        private BusinessRoomOrderAdditionResponseModel RoomOrderAddition(Call call)
        {
            return Addition(RoomOrderOf(call.User, call.Get<DemandIDandResponseID>().ResponseID));
        }

        [Api(ApiFunctionType.包房订单详情)]
        private BusinessRoomOrderDetailModel RoomOrderDetail(Call call)
        {
            var o = RoomOrderOf(call.User, call.GetInt());
            var (m, room) = RoomOf(o.RoomId);
            return new BusinessRoomOrderDetailModel
            {
                ID = o.Id, OrderID = o.OrderNo, BusinessName = m.Info.Name, Address = m.Info.Address, RoomName = room.Name, RoomNo = room.No, DescriPtion = room.DescriPtion,
                PreOrderTime = o.PreOrderTime, Status = o.Status, TotalAmount = o.TotalAmount, OrderAmount = o.OrderAmount, PayStatus = o.PayStatus, CreateTime = o.CreateTime,
                PayTime = o.PayTime, BusinessRoomOrderAddition = o.TotalAmount > o.OrderAmount ? new List<BusinessRoomOrderAdditionResponseModel> { Addition(o) } : new List<BusinessRoomOrderAdditionResponseModel>()
            };
        }

        [Api(ApiFunctionType.KTV订购)]
        private SplitPageResult<RoomOrderModel> RoomOrders(Call call)
        {
            var req = call.Get<MyOrderCenterRequestModel>();
            var lockHours = (double)_store.ParaDecimal(SysParaType.包房订单在途资金冻结时间, 72);
            var rows = _store.RoomOrders.Where(o => o.UserId == call.User.Id && !o.Deleted).OrderByDescending(o => o.CreateTime).Select(o =>
            {
                var (m, room) = RoomOf(o.RoomId);
                return new RoomOrderModel
                {
                    OrderType = OrderCenterOrderType.包房订单, Price = o.TotalAmount, RoomId = o.RoomId, OrderId = o.Id, Status = o.Status, PayStatus = o.PayStatus,
                    StartTime = o.PreOrderTime, EndTime = o.EndTime, Address = m.Info.Address, AddressView = m.Info.Address, ContactNumber = m.Info.ContactNumber,
                    PayTime = o.PayTime, GenerateTime = o.CreateTime, DeleteBtnInfo = new DeleteBtnModel { DemandId = o.Id, IsShowBtn = o.Status != OrderStatus.执行中 },
                    ChargeBackInfo = new DeleteBtnModel { DemandId = o.Id, IsShowBtn = o.Status == OrderStatus.执行中 && o.PayStatus == OrderPayStatus.已支付 },
                    BussnessName = m.Info.Name, RoomName = room.Name, DetailStatu = EnumDefine.NameOf(o.Status), IsApplyChargeBack = o.ChargeBackApplied, RoomOrderLockTime = lockHours
                };
            });
            return SplitPage(call, rows, req.Page);
        }

        /// <summary>A room order is cancelled: it lapses; a paid one is refunded to the balance.</summary>
        private string RoomRefund(User user, int id)
        {
            var o = RoomOrderOf(user, id);
            if (o.Status != OrderStatus.执行中) throw new ApiException("订单已结束");
            o.Status = OrderStatus.失效;
            o.ChargeBackApplied = true;
            if (o.PayStatus != OrderPayStatus.已支付) return "退单成功";
            o.PayStatus = OrderPayStatus.已退款;
            user.Balance += o.OrderAmount;
            _store.Money.Add(new MoneyRecord { UserId = user.Id, Time = DateTime.Now, InOrOut = AmountInOrOut.收入, Amount = o.OrderAmount, Source = FinancialRecordSourceType.订单退款, OrderNo = o.OrderNo, GotTime = DateTime.Now });
            _hub.Notify(user.Id, null, ClientMessageType.包房退单, "包房订单 " + o.OrderNo + " 已退单", o.DemandId, 0, o.Id);
            return "退单成功，退款" + o.OrderAmount.ToString("0.00") + "元已退至账户余额";
        }

        [Api(ApiFunctionType.代理商信息)]
        private BusinessAgentInfoModel AgentInfo(Call call)
        {
            return _store.Agents.FirstOrDefault(a => a.Phone == call.User.Phone) ?? throw new ApiException("您不是代理商", FaileType.数据查询错误);
        }

        [Api(ApiFunctionType.代理商下属商家列表)]
        private SplitPageResult<AgentBusinessInfoListResponseModel> AgentMerchants(Call call)
        {
            var r = call.Get<AgentBusinessInfoListRequestModel>();
            var agent = _store.Agents.FirstOrDefault(a => a.ID == r.AgentId && a.Phone == call.User.Phone) ?? throw new ApiException("您不是该代理商", FaileType.数据查询错误);
            var rows = _store.Merchants.Where(m => m.AgentId == agent.ID && (string.IsNullOrEmpty(r.BusinessName) || m.Info.Name.Contains(r.BusinessName)) && (!r.AreaID.HasValue || r.AreaID <= 1 || AreaAndBelow(r.AreaID.Value).Contains(m.Info.AreaID)))
                .Select(m =>
                {
                    var paid = _store.RoomOrders.Where(o => o.MerchantId == m.Info.ID && o.PayStatus == OrderPayStatus.已支付).ToList();
                    return new AgentBusinessInfoListResponseModel
                    {
                        ID = m.Info.ID, Name = m.Info.Name, Area = _store.Areas.FirstOrDefault(a => a.ID == m.Info.AreaID)?.Name, Address = m.Info.Address, Contacts = m.Info.Contacts,
                        ContactNumber = m.Info.ContactNumber, BussinessStartTime = m.Info.BussinessStartTime, BusinessEndTime = m.Info.BusinessEndTime,
                        CurrentAmount = paid.Sum(o => o.OrderAmount) * m.AgentRatio, OrderCount = paid.Count, AgentRatio = m.AgentRatio, PicPath = m.Info.Path
                    };
                });
            return SplitPage(call, rows, r.Page);
        }
    }
}
