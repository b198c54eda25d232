// Stand-in server: account balance, withdrawal, money records, money on its way; recommended singers; ratings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        /// <summary>Money on its way reaches the balance once its lock time has passed.</summary>
        private void Settle(User user)
        {
            var lockHours = (double)_store.ParaDecimal(SysParaType.约唱订单在途资金冻结时间, 72);
            foreach (var m in _store.Money.Where(m => m.UserId == user.Id && m.GotTime == null && m.Time.AddHours(lockHours) <= DateTime.Now))
            {
                m.GotTime = DateTime.Now;
                user.Balance += m.Amount;
            }
        }

        [Api(ApiFunctionType.账户显示余额, ApiFunctionType.我的账户)]
        private CustomerAmountAccountModel Account(Call call)
        {
            var u = call.User;
            Settle(u);
            var rate = _store.ParaDecimal(SysParaType.提现手续费, 0);
            var withdrawing = _store.Money.Where(m => m.UserId == u.Id && m.Source == FinancialRecordSourceType.提现 && m.GotTime == null).Sum(m => m.Amount);
            return new CustomerAmountAccountModel
            {
                UserID = u.Id, Balance = u.Balance, AmoutAccount = u.AmountAccount, RealName = u.RealName, Poundage = rate,
                Withdrawing = new WithdrawingModel { Withdrawing = withdrawing, Poundage = Math.Round(withdrawing * rate, 2) }
            };
        }

        /// <summary>A withdrawal leaves the balance at once (with its fee) and stays "in progress" (no one pays out here).</summary>
        [Api(ApiFunctionType.提现)]
        private WithdrawalModel Withdraw(Call call)
        {
            var r = call.Get<WithdrawalRequstModel>();
            var u = call.User;
            Settle(u);
            var fee = Math.Round(r.money * _store.ParaDecimal(SysParaType.提现手续费, 0), 2);
            if (r.money <= 0 || r.money + fee > u.Balance || string.IsNullOrEmpty(r.AmountAccount ?? u.AmountAccount)) return new WithdrawalModel { Success = false };
            if (!string.IsNullOrEmpty(r.AmountAccount)) { u.AmountAccount = r.AmountAccount; u.RealName = r.RealName; }
            u.Balance -= r.money + fee;
            _store.Money.Add(new MoneyRecord { UserId = u.Id, Time = DateTime.Now, InOrOut = AmountInOrOut.支出, Amount = r.money, Source = FinancialRecordSourceType.提现 });
            if (fee > 0) _store.Money.Add(new MoneyRecord { UserId = u.Id, Time = DateTime.Now, InOrOut = AmountInOrOut.支出, Amount = fee, Source = FinancialRecordSourceType.提现服务费, GotTime = DateTime.Now });
            _hub.Notify(u.Id, null, ClientMessageType.提现申请, "提现申请已提交：" + r.money.ToString("0.00") + "元");
            return new WithdrawalModel { Success = true };
        }

        [Api(ApiFunctionType.消费记录, ApiFunctionType.收支记录)]
        private SplitPageResult<FinancialRecordModel> MoneyRecords(Call call)
        {
            var r = call.Get<FinancialRecordRequestModel>();
            var rows = _store.Money.Where(m => m.UserId == call.User.Id && (r.Year == 0 || m.Time.Year == r.Year) && (r.Month == 0 || m.Time.Month == r.Month))
                .OrderByDescending(m => m.Time).Select(m => new FinancialRecordModel
                {
                    CreateTime = m.Time.ToString("yyyy-MM-dd"), Week = CultureInfo.GetCultureInfo("zh-CN").DateTimeFormat.GetDayName(m.Time.DayOfWeek), Time = m.Time.ToString("HH:mm"),
                    InOrOut = m.InOrOut, OrderId = m.OrderNo, Amount = m.Amount, SourceType = m.Source, InOrOutSymbol = m.InOrOut == AmountInOrOut.收入 ? "+" : "-"
                });
            return SplitPage(call, rows, r.Page);
        }

        [Api(ApiFunctionType.收支记录查询用户注册时间)]
        private FinancialRecordUserCreateTimeModel UserCreateTime(Call call)
        {
            var t = call.User.Profile.CreateTime;
            return new FinancialRecordUserCreateTimeModel { UserCreateTime = t, Year = t.Year, Month = t.Month };
        }

        [Api(ApiFunctionType.获取用户在途资金列表)]
        private List<AccountMoneyOnWayResponseModel> MoneyOnWay(Call call)
        {
            Settle(call.User);
            return _store.Money.Where(m => m.UserId == call.User.Id && m.GotTime == null && m.InOrOut == AmountInOrOut.收入).Select(m =>
            {
                var o = _store.Orders.FirstOrDefault(x => x.OrderNo == m.OrderNo);
                var d = o == null ? null : _store.Demands.FirstOrDefault(x => x.Id == o.DemandId);
                return new AccountMoneyOnWayResponseModel { DatingTime = d?.Request.datingTime ?? m.Time, Address = d?.Request.datingAddress, PayName = _store.UserById(o?.DemandUserId ?? 0)?.Profile.NickName, GetTime = m.GotTime, Price = m.Amount };
            }).ToList();
        }

        // ---- recommended singers ----

        [Api(ApiFunctionType.平台推荐用户列表, Anonymous = true)]
        private SplitPageResult<CustomerRecommendUserResponseModel> RecommendUsers(Call call)
        {
            var r = call.Get<CustomerRecommendUserRequestModel>();
            var rows = _store.Users.Where(u => u.RecommendStatus == CustomerRecommendStatus.平台推荐用户 && u.AcceptRecommend).Select(u =>
            {
                var p = u.Profile;
                var orders = _store.Orders.Where(o => o.ResponseUserId == u.Id).ToList();
                var done = orders.Count(o => o.RecordStatus == OrderRecordStatu.约会完成);
                var back = orders.Count(o => o.RecordStatus == OrderRecordStatu.退款完成);
                return new CustomerRecommendUserResponseModel
                {
                    ID = u.Id, NickName = p.NickName, HeadImg = p.HeadPath, HeadCircleImg = p.HeadCirclePath, Age = p.Birthday.HasValue ? (int?)AgeOf(p.Birthday.Value) : null,
                    sex = p.Sex, job = p.Job, style = p.Style, height = p.Height?.ToString(), ISBusy = orders.Any(o => o.Status == OrderStatus.执行中),
                    Distance = Distance(r.Latitude, r.Longitude, (double)(u.Latitude ?? 0), (double)(u.Longitude ?? 0)), Longitude = (double)(u.Longitude ?? 0), Latitude = (double)(u.Latitude ?? 0),
                    Address = p.Address, RecommendPrice = u.RecommendPrice, AreaID = p.AreaID, RatingShowModel = RatingOf(u.Id),
                    OrderBackInfo = new OrderBackInfo { OrderBackNumber = back, OrderCompleteNumber = done, OrderCompleteProbability = orders.Count == 0 ? 0 : done * 100 / orders.Count }
                };
            });
            if (r.Area != null && r.Area.ID > 1) { var areas = AreaAndBelow(r.Area.ID); rows = rows.Where(x => areas.Contains(x.AreaID)); }
            return SplitPage(call, Ordered(rows, r.OrderType, x => x.Distance, x => x.RecommendPrice ?? 0), r.Page);
        }

        /// <summary>No reviewer here: an application (the app sends it without a price) is granted at once and the applicant told so;
        /// the singer takes orders once a price is set (修改服务金额).</summary>
        [Api(ApiFunctionType.申请成为推荐者)]
        private BoolResultModel ApplyRecommend(Call call)
        {
            var r = call.Get<CustomerApplyRecommendedModel>();
            var u = call.User;
            u.RecommendPrice = r.RecommendPrice;
            u.AcceptRecommend = r.RecommendPrice > 0;
            u.RecommendStatus = CustomerRecommendStatus.平台推荐用户;
            _hub.Notify(u.Id, null, ClientMessageType.平台推荐用户通过, "您已成为平台推荐歌手");
            return Bool(true);
        }

        [Api(ApiFunctionType.修改服务金额)]
        private CustomerApplyRecommendedResponseModel EditRecommendPrice(Call call)
        {
            var r = call.Get<CustomerApplyRecommendedModel>();
            var u = call.User;
            if (u.RecommendStatus != CustomerRecommendStatus.平台推荐用户) return new CustomerApplyRecommendedResponseModel { ResponseResult = false, ResponseMessage = "您还不是推荐歌手" };
            if (r.RecommendPrice > 0) u.RecommendPrice = r.RecommendPrice;
            u.AcceptRecommend = r.IsAccpectRecommend;
            return new CustomerApplyRecommendedResponseModel { ResponseResult = true, ResponseMessage = "修改成功", StatusResult = u.AcceptRecommend };
        }

        /// <summary>The caller's own status: both pages send the constant 1, which is no user id.</summary>
        [Api(ApiFunctionType.平台推荐用户状态查询)]
        private CustomerApplyRecommendedStatusModel RecommendStatus(Call call)
        {
            return RecommendStatusOf(call.User);
        }

        /// <summary>A recommended singer switches taking orders on or off.</summary>
        [Api(ApiFunctionType.平台推荐用户接单状态修改)]
        private BoolResultModel ToggleAcceptRecommend(Call call)
        {
            if (call.User.RecommendStatus != CustomerRecommendStatus.平台推荐用户) return Bool(false);
            call.User.AcceptRecommend = !call.User.AcceptRecommend;
            return Bool(true);
        }

        // ---- ratings ----

        [Api(ApiFunctionType.获取被评价用户信息)]
        private RatingResponseUserInfoModel RatedUser(Call call)
        {
            var o = OrderOf(call.Get<RatingRequestUserInfoModel>().OrderId, call.User);
            var other = _store.UserById(o.DemandUserId == call.User.Id ? o.ResponseUserId : o.DemandUserId);
            return new RatingResponseUserInfoModel { ID = other.Id, HeadImgPath = other.Profile.HeadPath, RatingUserNickName = other.Profile.NickName, Sex = other.Profile.Sex };
        }

        /// <summary>Either party of a completed order rates the other once.</summary>
        [Api(ApiFunctionType.评分)]
        private BoolResultModel Rate(Call call)
        {
            var r = call.Get<RatingRequestModel>();
            var o = OrderOf(r.DatingOrderId > 0 ? r.DatingOrderId : r.Id, call.User);
            if (o.RecordStatus != OrderRecordStatu.约会完成) throw new ApiException("订单未完成，不能评分");
            var byDemander = o.DemandUserId == call.User.Id;
            if (byDemander ? o.DemandHasRating : o.ResponseHasRating) return Bool(false);
            _store.Ratings.Add(new Rating { OrderId = o.Id, FromUserId = call.User.Id, ToUserId = byDemander ? o.ResponseUserId : o.DemandUserId, ItemIds = r.SysRatingId ?? new int[0] });
            if (byDemander) o.DemandHasRating = true; else o.ResponseHasRating = true;
            return Bool(true);
        }
    }
}
