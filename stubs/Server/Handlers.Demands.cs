// Stand-in server: demands and responses (publish, search, details, checks, respond, choose).
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        private Demand DemandOf(int id)
        {
            return _store.Demands.FirstOrDefault(d => d.Id == id && !d.Deleted) ?? throw new ApiException("需求不存在", FaileType.数据查询错误);
        }

        /// <summary>In km, as the pages show it ({0:f2}km).</summary>
        private static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            const double r = 6371000;
            double rad(double d) => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(rad(lat2 - lat1) / 2), 2) + Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Pow(Math.Sin(rad(lon2 - lon1) / 2), 2);
            return Math.Round(2 * r * Math.Asin(Math.Sqrt(a)) / 1000, 2);
        }

        /// <summary>The area and every area under it.</summary>
        private HashSet<int> AreaAndBelow(int areaId)
        {
            var ids = new HashSet<int> { areaId };
            for (var grown = true; grown;)
                grown = _store.Areas.Where(a => ids.Contains(a.PID) && !ids.Contains(a.ID)).Select(a => ids.Add(a.ID)).ToList().Count > 0;
            return ids;
        }

        private static IEnumerable<T> Ordered<T>(IEnumerable<T> items, List<OrderType> orders, Func<T, double> distance, Func<T, decimal> price)
        {
            foreach (var o in orders ?? new List<OrderType>())
            {
                switch (o)
                {
                    case OrderType.价格200元以下: items = items.Where(i => price(i) < 200); break;
                    case OrderType.价格200至400元: items = items.Where(i => price(i) >= 200 && price(i) < 400); break;
                    case OrderType.价格400至600元: items = items.Where(i => price(i) >= 400 && price(i) < 600); break;
                    case OrderType.价格600至800元: items = items.Where(i => price(i) >= 600 && price(i) < 800); break;
                    case OrderType.价格800至1000元: items = items.Where(i => price(i) >= 800 && price(i) < 1000); break;
                    case OrderType.价格1000元以上: items = items.Where(i => price(i) >= 1000); break;
                }
            }
            if (orders != null && orders.Contains(OrderType.价格最低)) return items.OrderBy(price);
            if (orders != null && orders.Contains(OrderType.价格最高)) return items.OrderByDescending(price);
            return items.OrderBy(distance);
        }

        private DemandSercheResponseModel SearchRow(Demand d, double lat, double lon)
        {
            var u = _store.UserById(d.UserId).Profile;
            var r = d.Request;
            return new DemandSercheResponseModel
            {
                Id = d.Id, UserId = d.UserId, Price = r.totalPrice, Address = r.datingAddress, AddressView = r.datingAddress,
                Longitude = (double)r.Longitude, Latitude = (double)r.Latitude, DatingTime = r.datingTime, PushTime = d.CreateTime, CreateTime = d.CreateTime,
                Sex = r.sex, Age = u.Birthday.HasValue ? (int?)AgeOf(u.Birthday.Value) : null, NickName = r.isPubPersnolInfo ? u.NickName : "匿名",
                IsPubPersnolInfo = r.isPubPersnolInfo, Distance = Distance(lat, lon, (double)r.Latitude, (double)r.Longitude),
                HeadImage = u.HeadPath, CircleHeadImage = u.HeadCirclePath, Num = r.num, SysAreaID = r.sysAreaID, PriceVisible = r.datingType == DatingType.付费约
            };
        }

        /// <summary>Open demands of a tab: 付费约, or 友情约, whose publish page offers AA约 and 我买单 (免费约).</summary>
        private IEnumerable<Demand> OpenDemands(DatingType type)
        {
            return _store.Demands.Where(d => !d.Deleted && d.Status == CustomerDatingDemandStatus.进行中 && (d.Request.datingType == DatingType.付费约) == (type == DatingType.付费约) && d.Request.datingTime > DateTime.Now.AddHours(-d.Request.duration));
        }

        [Api(ApiFunctionType.需求发布)]
        private CustomerDatingCreateResponseModel PublishDemand(Call call)
        {
            var r = call.Get<CustomerDatingDemanCreatRequestdModel>();
            if (OpenDemandOf(call.User) != null) throw new ApiException("你有未结束的需求，无法发布需求");
            if (r.num <= 0) r.num = 1;
            r.createTime = DateTime.Now;
            r.status = OrderStatus.执行中;
            r.publishStatus = true;
            var demand = new Demand { Id = _store.NextId(), UserId = call.User.Id, Request = r, Status = CustomerDatingDemandStatus.进行中, CreateTime = DateTime.Now };
            _store.Demands.Add(demand);
            if (r.SelectCommendUserID > 0) Invite(call.User, demand, r.SelectCommendUserID);
            return new CustomerDatingCreateResponseModel { Id = demand.Id, PublishStatus = true };
        }

        [Api(ApiFunctionType.需求搜索, Anonymous = true)]
        private List<DemandSercheResponseModel> SearchDemands(Call call)
        {
            var r = call.Get<DemandSercheRequestModel>();
            return OpenDemands(r.DatingType).Select(d => SearchRow(d, r.Latitude, r.Longitude)).OrderBy(d => d.Distance).ToList();
        }

        [Api(ApiFunctionType.需求搜索列表, Anonymous = true)]
        private SplitPageResult<DemandSercheResponseModel> DemandTable(Call call)
        {
            var r = call.Get<DemandSercheRequestTableModel>();
            var rows = OpenDemands(r.DatingType).Select(d => SearchRow(d, r.Latitude, r.Longitude));
            if (r.Sex != Sex.不限) rows = rows.Where(d => d.Sex == r.Sex);
            if (r.Area != null && r.Area.ID > 1) { var areas = AreaAndBelow(r.Area.ID); rows = rows.Where(d => areas.Contains(d.SysAreaID)); }
            return SplitPage(call, Ordered(rows, r.OrderType, d => d.Distance, d => d.Price), r.Page);
        }

        [Api(ApiFunctionType.需求详情, Anonymous = true)]
        private DatingDemandDetailsReturnModel DemandDetails(Call call)
        {
            var d = DemandOf(call.Get<DatingDemandDetailsRequestModel>().demandId);
            var u = _store.UserById(d.UserId);
            var p = u.Profile;
            var r = d.Request;
            var age = p.Birthday.HasValue ? (int?)AgeOf(p.Birthday.Value) : null;
            return new DatingDemandDetailsReturnModel
            {
                DemandUserId = u.Id, HeadPicPath = p.HeadPath, CirclePicPath = p.HeadCirclePath, DemandSex = p.Sex, DemandAge = age ?? 0,
                num = r.num, createTime = r.createTime, datingTime = r.datingTime, datingAddress = r.datingAddress, DatingType = r.datingType,
                DatingTypeStr = r.datingType.ToString(), totalPrice = r.totalPrice.ToString("0.00"), Longitude = r.Longitude, Latitude = r.Latitude,
                duration = r.duration, sysAreaID = r.sysAreaID, Status = d.Status == CustomerDatingDemandStatus.进行中 ? OrderStatus.执行中 : OrderStatus.完结,
                endTime = r.endTime, publishStatus = r.publishStatus, isPubPersnolInfo = r.isPubPersnolInfo, height = p.Height?.ToString(), job = p.Job,
                age = age, nickName = p.NickName, conditionHeight = r.Condition?.height, ConditionJob = r.Condition?.job, ConditionStyle = r.Condition?.style,
                demandSex = EnumDefine.NameOf(r.sex), Income = p.Income, PhoneNumber = r.isPubPersnolInfo ? u.Phone : null
            };
        }

        /// <summary>Open to all, as the pages ask it before opening any demand; false for a caller not logged in.</summary>
        [Api(ApiFunctionType.是否我的需求, Anonymous = true)]
        private BoolResultModel IsMyDemand(Call call)
        {
            var id = call.Get<DatingDemandDetailsRequestModel>().demandId;
            return Bool(call.User != null && _store.Demands.Any(d => d.Id == id && d.UserId == call.User.Id));
        }

        [Api(ApiFunctionType.当前是否存在正在进行的需求)]
        private IsMyDatingDemandDetailsModel CurrentDemand(Call call)
        {
            var d = OpenDemandOf(call.User);
            return new IsMyDatingDemandDetailsModel { Result = d != null, demandId = d?.Id ?? 0 };
        }

        /// <summary>The open demand of the caller (UID 0) or of a user; Id 0 when there is none.</summary>
        [Api(ApiFunctionType.查询正在发布的需求)]
        private CustomerDatingCreateResponseModel PublishedDemand(Call call)
        {
            var uid = call.Get<UIDModel>().UID;
            var d = OpenDemandOf(uid > 0 ? UserOrCaller(call, uid) : call.User);
            return new CustomerDatingCreateResponseModel { Id = d?.Id ?? 0, PublishStatus = d != null };
        }

        private DemandResponse OpenResponseOf(User user)
        {
            return _store.Responses.LastOrDefault(r => r.UserId == user.Id && !r.Deleted && _store.Demands.Any(d => d.Id == r.DemandId && !d.Deleted && d.Status == CustomerDatingDemandStatus.进行中));
        }

        /// <summary>True when the caller is responding to an open demand (the main page then refuses to publish).</summary>
        [Api(ApiFunctionType.发布需求前查询是否有响应的需求)]
        private BoolResultModel HasOpenResponse(Call call)
        {
            return Bool(OpenResponseOf(call.User) != null);
        }

        /// <summary>The pages go on to respond only when this is true, i.e. when the caller has no open demand of their own.</summary>
        [Api(ApiFunctionType.需求响应前查询是否有发布的需求)]
        private BoolResultModel MayRespond(Call call)
        {
            return Bool(OpenDemandOf(call.User) == null);
        }

        [Api(ApiFunctionType.需求响应前查询是否响应过该需求)]
        private BoolResultModel HasRespondedTo(Call call)
        {
            var id = call.Get<DemandResponseRequestModel>().demandId;
            return Bool(_store.Responses.Any(r => r.DemandId == id && r.UserId == call.User.Id && !r.Deleted));
        }

        [Api(ApiFunctionType.查询需求是否被当前用户响应)]
        private BoolResultModel DemandHasResponse(Call call)
        {
            var id = call.Get<DemandHasResponseRequestModel>().DemandId;
            return Bool(_store.Responses.Any(r => r.DemandId == id && r.UserId == call.User.Id && !r.Deleted));
        }

        private DemandResponseReturnModel ResponseRow(DemandResponse resp)
        {
            var d = DemandOf(resp.DemandId);
            var r = d.Request;
            return new DemandResponseReturnModel
            {
                ResponsId = resp.Id, DemandId = d.Id, ResponseTime = resp.Time, IsChoose = resp.IsChosen, Status = !resp.Deleted, ResponsType = resp.Type,
                Num = r.num, CreateTime = r.createTime, DatingTime = r.datingTime, DatingAddress = r.datingAddress, Sex = r.sex, DatingType = r.datingType,
                TotalPrice = r.totalPrice, Longitude = r.Longitude, Latitude = r.Latitude, Duration = r.duration, SysAreaID = r.sysAreaID,
                demandStatus = d.Status == CustomerDatingDemandStatus.进行中 ? OrderStatus.执行中 : OrderStatus.完结, PubshTime = d.CreateTime, EndTime = r.endTime,
                PublishStatus = r.publishStatus, IsPubPersnolInfo = r.isPubPersnolInfo
            };
        }

        [Api(ApiFunctionType.需求响应)]
        private DemandResponseReturnModel Respond(Call call)
        {
            var req = call.Get<DemandResponseRequestModel>();
            var d = DemandOf(req.demandId);
            if (d.UserId == call.User.Id) throw new ApiException("不能响应自己的需求");
            if (d.Status != CustomerDatingDemandStatus.进行中) throw new ApiException("该需求已结束");
            var resp = _store.Responses.FirstOrDefault(r => r.DemandId == d.Id && r.UserId == call.User.Id && !r.Deleted);
            if (resp == null)
            {
                resp = new DemandResponse { Id = _store.NextId(), DemandId = d.Id, UserId = call.User.Id, Type = DatingDemandResponseType.服务者响应, Time = DateTime.Now };
                _store.Responses.Add(resp);
                _hub.Notify(d.UserId, call.User, ClientMessageType.服务者抢单成功, call.User.Profile.NickName + " 响应了您的需求", d.Id, resp.Id);
            }
            return ResponseRow(resp);
        }

        private DemandResponse Invite(User from, Demand d, int userId)
        {
            if (_store.UserById(userId) == null) throw new ApiException("用户不存在", FaileType.数据查询错误);
            var resp = _store.Responses.FirstOrDefault(r => r.DemandId == d.Id && r.UserId == userId && !r.Deleted);
            if (resp != null) return resp;
            resp = new DemandResponse { Id = _store.NextId(), DemandId = d.Id, UserId = userId, Type = DatingDemandResponseType.需求者邀请, Time = DateTime.Now };
            _store.Responses.Add(resp);
            _hub.Notify(userId, from, ClientMessageType.推送消息, from.Profile.NickName + " 邀请您参加约唱", d.Id, resp.Id);
            return resp;
        }

        /// <summary>The publisher invites a recommended singer to the demand.</summary>
        [Api(ApiFunctionType.选择推荐者, ApiFunctionType.邀请服务者)]
        private DemandResponseReturnModel InviteRecommended(Call call)
        {
            var req = call.Get<RecommendedResponseDemondModel>();
            var d = DemandOf(req.demandId);
            if (d.UserId != call.User.Id) throw new ApiException("不是您的需求");
            return ResponseRow(Invite(call.User, d, req.ResponseUserId));
        }

        /// <summary>The responders of a demand, for its publisher to choose from.</summary>
        [Api(ApiFunctionType.响应选择显示)]
        private SplitPageResult<DemandChooseReturnModel> Responders(Call call)
        {
            var req = call.Get<DemandChooseModel>();
            var d = DemandOf(req.demandID);
            var rows = _store.Responses.Where(r => r.DemandId == d.Id && !r.Deleted).Select(r =>
            {
                var p = _store.UserById(r.UserId).Profile;
                return new DemandChooseReturnModel { Id = r.Id, nickName = p.NickName, age = p.Birthday.HasValue ? (int?)AgeOf(p.Birthday.Value) : null, sex = p.Sex, address = p.Address, userID = r.UserId, headThumbnailPath = p.HeadThumbnailPath, headCirclePath = p.HeadCirclePath, level = p.Level };
            });
            return SplitPage(call, rows, req.Page);
        }

        [Api(ApiFunctionType.响应者详情)]
        private List<ResponseReturnModel> ResponseChosen(Call call)
        {
            var id = call.Get<ResponseChooseRequestModel>().responseID;
            return _store.Responses.Where(r => r.Id == id).Select(r => new ResponseReturnModel { responseID = r.Id, IsChoose = r.IsChosen }).ToList();
        }

        /// <summary>Singers recommended by the platform for a demand: recommended users who accept orders, nearest first.</summary>
        [Api(ApiFunctionType.响应选择平台推荐)]
        private List<RecommendServantResponseModel> RecommendServants(Call call)
        {
            var req = call.Get<RecommendServantRequestModel>();
            var d = DemandOf(req.DemandId);
            var rows = _store.Users.Where(u => u.RecommendStatus == CustomerRecommendStatus.平台推荐用户 && u.AcceptRecommend && u.Id != d.UserId)
                .OrderBy(u => Distance((double)d.Request.Latitude, (double)d.Request.Longitude, (double)(u.Latitude ?? 0), (double)(u.Longitude ?? 0)))
                .Select(u => new RecommendServantResponseModel { Uid = u.Id, HeadPath = u.Profile.HeadPath, Address = u.Profile.Address, NickName = u.Profile.NickName });
            return PageOf(call, rows, req.Page);
        }

        /// <summary>My responses (DeleteDemandRequestModel carries only the page).</summary>
        [Api(ApiFunctionType.响应列表)]
        private List<ResponseListModel> MyResponses(Call call)
        {
            var req = call.Get<DeleteDemandRequestModel>();
            var rows = _store.Responses.Where(r => r.UserId == call.User.Id && !r.Deleted).OrderByDescending(r => r.Time).Select(r =>
            {
                var d = _store.Demands.First(x => x.Id == r.DemandId);
                var p = _store.UserById(d.UserId).Profile;
                return new ResponseListModel { UserId = d.UserId, ResponseId = r.Id, DemandId = d.Id, ResponseTime = r.Time, DatingTime = d.Request.datingTime, DatingAddress = d.Request.datingAddress, Price = d.Request.totalPrice, HeadImagePath = p.HeadPath, NickName = p.NickName, CreateTime = d.CreateTime };
            });
            return PageOf(call, rows, req.Page);
        }

        [Api(ApiFunctionType.响应列表删除响应)]
        private BoolResultModel DeleteResponse(Call call)
        {
            var id = call.Get<DeleteDemandRequestModel>().ResponseId;
            var resp = _store.Responses.FirstOrDefault(r => r.Id == id && r.UserId == call.User.Id && !r.Deleted);
            if (resp == null) return Bool(false);
            if (resp.IsChosen && _store.Orders.Any(o => o.ResponseId == resp.Id && o.Status == OrderStatus.执行中)) throw new ApiException("已生成订单的响应不能删除");
            resp.Deleted = true;
            return Bool(true);
        }
    }
}
