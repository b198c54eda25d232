// Stand-in server: areas, system parameters, refund and profit ratios, version, feedback, log.
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        [Api(ApiFunctionType.获取所有地区, Anonymous = true)]
        private List<SysAreaModel> Areas(Call call)
        {
            return _store.Areas;
        }

        private List<SysParaResponseModel> ParaGroups(IEnumerable<SysParaType> types)
        {
            return types.Select(t => new SysParaResponseModel
            {
                Type = t,
                Para = _store.SysParas.Where(p => p.ParaType == t).Select(p => new SysParaModel { Value = p.ParaValue, Remark = p.Remark }).ToList()
            }).ToList();
        }

        /// <summary>
        /// The parameters a page asks for (SysParaRequestModel.SysParaTypes); the app's
        /// GetSysparaForDemandCondition sends only its GetSysParaType and picks its types from
        /// the answer, so without a list every parameter goes back, grouped by type.
        /// </summary>
        [Api(ApiFunctionType.需求发布选择配置, ApiFunctionType.个人资料配置, ApiFunctionType.查询单条系统参数, Anonymous = true)]
        private List<SysParaResponseModel> SysParas(Call call)
        {
            var asked = (call.Para ?? "").TrimStart().StartsWith("{") ? call.Get<SysParaRequestModel>().SysParaTypes : null;
            return ParaGroups(asked != null && asked.Length > 0 ? asked : _store.SysParas.Select(p => p.ParaType).Distinct().ToArray());
        }

        /// <summary>The deduction ratio for cancelling now an order whose dating time is the one sent.</summary>
        [Api(ApiFunctionType.根据时间查询退单金额扣费比例, Anonymous = true)]
        private RatioModel RatioByDatingTime(Call call)
        {
            return new RatioModel { Ratio = RefundRatio(Newtonsoft.Json.JsonConvert.DeserializeObject<DateTime>(call.Para)) };
        }

        private decimal RefundRatio(DateTime datingTime)
        {
            var hours = (datingTime - DateTime.Now).TotalHours;
            return _store.RefundRatios.OrderBy(r => r.Hours).FirstOrDefault(r => hours < r.Hours)?.Ratio ?? 0m;
        }

        /// <summary>The recommender's profit shares, from the system parameters.</summary>
        [Api(ApiFunctionType.取得利润比例显示)]
        private ProfitModel Profit(Call call)
        {
            return new ProfitModel
            {
                RecommendExpense = _store.ParaDecimal(SysParaType.推荐者歌手消费利润分配比例, 0) * 100 + "%",
                RecommendIncome = _store.ParaDecimal(SysParaType.推荐者歌手收入利润分配比例, 0) * 100 + "%"
            };
        }

        [Api(ApiFunctionType.获取版本信息, Anonymous = true)]
        private VersionUpdataModel Version(Call call)
        {
            return _store.Version;
        }

        [Api(ApiFunctionType.意见反馈, Anonymous = true)]
        private IdeaInfoResponseModel Feedback(Call call)
        {
            var idea = call.Get<IdeaInfoModel>();
            if (string.IsNullOrWhiteSpace(idea.Info)) return new IdeaInfoResponseModel { Ok = false, msg = "请填写反馈内容" };
            idea.ID = _store.NextId();
            idea.SendTime = DateTime.Now;
            idea.SendUser = call.User?.Phone ?? idea.SendUser;
            _store.Ideas.Add(idea);
            Console.WriteLine("[feedback] " + idea.SendUser + ": " + idea.Info);
            return new IdeaInfoResponseModel { Ok = true, msg = "感谢您的反馈" };
        }

        [Api(ApiFunctionType.APP崩溃日志, Anonymous = true)]
        private BoolResultModel CrashLog(Call call)
        {
            _store.AddLog(call.Para);
            Console.WriteLine("[log] " + call.Para);
            return Bool(true);
        }

        [Api(ApiFunctionType.获取评分项, Anonymous = true)]
        private List<RatingResponseModel> RatingItems(Call call)
        {
            return _store.RatingItems;
        }
    }
}
