// Stand-in server: figures about a user that several areas read (state, open orders, rating, recommendation).
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        private Demand OpenDemandOf(User user)
        {
            return _store.Demands.LastOrDefault(d => d.UserId == user.Id && !d.Deleted && d.Status == CustomerDatingDemandStatus.进行中);
        }

        private UserTypeModel UserTypeOf(User user)
        {
            var demand = OpenDemandOf(user);
            if (demand != null)
            {
                var responses = _store.Responses.Where(r => r.DemandId == demand.Id && !r.Deleted).ToList();
                var chosen = responses.Count(r => r.IsChosen);
                return new UserTypeModel { Type = chosen >= demand.Request.num ? UserTypeStatus.有需求已选满 : UserTypeStatus.有需求未选满, dataID = demand.Id, ResponseUserNumber = responses.Count };
            }
            var response = _store.Responses.LastOrDefault(r => r.UserId == user.Id && !r.Deleted && _store.Demands.Any(d => d.Id == r.DemandId && d.Status == CustomerDatingDemandStatus.进行中));
            if (response != null)
                return new UserTypeModel { Type = response.IsChosen ? UserTypeStatus.有响应被选择 : UserTypeStatus.有响应未被选择, dataID = response.DemandId, ResponseUserNumber = 0 };
            return new UserTypeModel { Type = UserTypeStatus.正常状态 };
        }

        private int OpenOrderCount(User user)
        {
            return _store.Orders.Count(o => o.DemandUserId == user.Id && o.Status == OrderStatus.执行中);
        }

        /// <summary>The singer's open order the main page shows (its panel says the other side has paid): a paid one, or one with nothing to pay.</summary>
        private ServantOrderSelecReturntModel CurrentServantOrder(User user)
        {
            var o = _store.Orders.LastOrDefault(x => x.ResponseUserId == user.Id && x.Status == OrderStatus.执行中 && (x.PayStatus == OrderPayStatus.已支付 || x.Price == 0));
            return o == null ? null : ServantOrderOf(o);
        }

        private ServantOrderSelecReturntModel ServantOrderOf(Order o)
        {
            return new ServantOrderSelecReturntModel
            {
                DemandID = o.DemandId, UserID = o.ResponseUserId, ID = o.Id, OrderID = o.OrderNo,
                DemandCustomerUserID = o.DemandUserId, ResponseCustomerUserID = o.ResponseUserId,
                ResponseCustomerUserName = _store.UserById(o.ResponseUserId)?.Profile.NickName,
                Price = o.Price, Status = o.Status, OrderRecordStatus = o.RecordStatus, CreateTime = o.CreateTime,
                PayStatus = o.PayStatus, PayTime = o.PayTime ?? default, StartTime = o.ResponseStartTime, EndTime = o.DemandEndTime,
                DemandHasRating = o.DemandHasRating, ResponseHasRating = o.ResponseHasRating,
                ResponseStartTime = o.ResponseStartTime, ResponseEndTime = o.ResponseEndTime,
                DemandIsEnd = o.DemandEndTime.HasValue, DemandEndTime = o.DemandEndTime
            };
        }

        /// <summary>Average of the score items given to the user, how many rated, and the tag items given.</summary>
        private RatingShowModel RatingOf(int userId)
        {
            var ratings = _store.Ratings.Where(r => r.ToUserId == userId).ToList();
            var items = ratings.SelectMany(r => r.ItemIds ?? new int[0]).Select(id => _store.RatingItems.FirstOrDefault(i => i.ID == id)).Where(i => i != null).ToList();
            var scores = items.Where(i => i.ParaType == SysRatingParaType.分数).Select(i => double.TryParse(i.ParaValue, out var d) ? d : 0).ToList();
            return new RatingShowModel
            {
                Grade_AVG = scores.Count == 0 ? (double?)null : scores.Average(),
                PersonNumber = ratings.Count,
                RatingTags = items.Where(i => i.ParaType == SysRatingParaType.标签).Select(i => i.ParaValue).Distinct().ToArray()
            };
        }

        private CustomerApplyRecommendedStatusModel RecommendStatusOf(User user)
        {
            var s = user.RecommendStatus;
            return new CustomerApplyRecommendedStatusModel
            {
                RecommendStatus = s,
                IsAccpectRecommend = user.AcceptRecommend,
                switchStatus = user.AcceptRecommend,
                menoy = user.RecommendPrice,
                meonystring = user.RecommendPrice.ToString("0.00"),
                ButtonMessage = s == CustomerRecommendStatus.普通用户 ? "申请成为推荐歌手" : s == CustomerRecommendStatus.申请平台推荐 ? "审核中" : s == CustomerRecommendStatus.平台推荐用户 ? "推荐歌手" : "申请被拒绝"
            };
        }
    }
}
