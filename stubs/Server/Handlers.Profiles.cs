// Stand-in server: profiles (simple info, home page, field edits, personal page, user state).
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        private User UserOrCaller(Call call, int id)
        {
            var user = id > 0 ? _store.UserById(id) : call.User;
            if (user == null) throw new ApiException(id > 0 ? "用户不存在" : "请登录", id > 0 ? FaileType.数据查询错误 : FaileType.请登录);
            return user;
        }

        [Api(ApiFunctionType.获取用户简单信息)]
        private CustomerPersonInfoSimpleResponseModel SimpleInfo(Call call)
        {
            var user = UserOrCaller(call, call.Get<CustomerPersonInfoSimpleRequestModel>().ID);
            return new CustomerPersonInfoSimpleResponseModel { ID = user.Id, HeadPath = user.Profile.HeadPath, ThumbnailPath = user.Profile.HeadThumbnailPath };
        }

        [Api(ApiFunctionType.提交用户简单信息)]
        private CustomerPersonInfoSimpleSubmitResponseModel SubmitSimpleInfo(Call call)
        {
            var req = call.Get<CustomerPersonInfoSimpleSubmitRequestModel>();
            if (string.IsNullOrWhiteSpace(req.NickName)) return new CustomerPersonInfoSimpleSubmitResponseModel { status = false, msg = "请填写昵称" };
            var p = call.User.Profile;
            p.NickName = req.NickName;
            p.Job = req.job;
            p.Birthday = req.Birthday;
            return new CustomerPersonInfoSimpleSubmitResponseModel { status = true, msg = "提交成功" };
        }

        /// <summary>The home page of a user (Uid 0: the caller), with the figures computed from the store.</summary>
        [Api(ApiFunctionType.个人主页, Anonymous = true)]
        private CustomerPersonalInfoResponseModel HomePage(Call call)
        {
            var user = UserOrCaller(call, call.Get<CustomerPersonalInfoRequestModel>().Uid);
            var p = user.Profile;
            p.Age = p.Birthday.HasValue ? (int?)AgeOf(p.Birthday.Value) : null;
            p.IsOnline = _hub.IsOnline(user.Id);
            p.DataIsCheck = IsDataChecked(user);
            p.VideoIsCheck = !string.IsNullOrEmpty(p.VideoHttp);
            p.NickName_New = p.NickName;
            p.Descripition_New = p.Descripition;
            p.Address_New = p.Address;
            p.Hobbies_New = p.Hobbies == null ? null : string.Join(",", p.Hobbies);
            p.DataChangeIsCheked = true;
            p.IsService = user.RecommendStatus == CustomerRecommendStatus.平台推荐用户;
            p.Price = user.RecommendStatus == CustomerRecommendStatus.平台推荐用户 ? (decimal?)user.RecommendPrice : null;
            var rating = RatingOf(user.Id);
            p.Grade_AVG = rating.Grade_AVG;
            p.PersonNumber = rating.PersonNumber;
            p.RatingTags = rating.RatingTags;
            p.AgentID = _store.Agents.FirstOrDefault(a => a.Phone == user.Phone)?.ID;
            p.BusinessAgentInfo = _store.Agents.FirstOrDefault(a => a.Phone == user.Phone);
            if (call.User != user) return Copy(p, c => c.Token = null);
            return p;
        }

        private static int AgeOf(DateTime birthday)
        {
            var age = DateTime.Today.Year - birthday.Year;
            return birthday.Date > DateTime.Today.AddYears(-age) ? age - 1 : age;
        }

        /// <summary>There is no reviewer here: what a user has filled in counts as reviewed.</summary>
        private static bool IsDataChecked(User user)
        {
            var p = user.Profile;
            return !string.IsNullOrEmpty(p.NickName) && p.Birthday.HasValue && !string.IsNullOrEmpty(p.HeadPath);
        }

        private static T Copy<T>(T value, Action<T> change)
        {
            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(value));
            change(copy);
            return copy;
        }

        [Api(ApiFunctionType.个人资料修改, ApiFunctionType.基本资料修改)]
        private CustomerPersonalInfoModResponseModel EditProfile(Call call)
        {
            var r = call.Get<CustomerPersonalInfoModRequestModel>();
            var p = call.User.Profile;
            p.Name = r.Name ?? p.Name;
            p.Sex = r.Sex ?? p.Sex;
            p.Address = r.Address ?? p.Address;
            p.Email = r.Email ?? p.Email;
            p.NickName = r.NickName ?? p.NickName;
            p.Bust = r.Bust ?? p.Bust;
            p.Hips = r.Hips ?? p.Hips;
            p.Waistline = r.Waistline ?? p.Waistline;
            p.Height = r.Height ?? p.Height;
            p.Weight = r.Weight ?? p.Weight;
            p.Descripition = r.Descripition ?? p.Descripition;
            p.Job = r.Job ?? p.Job;
            if (r.Birthday != default(DateTime)) p.Birthday = r.Birthday;
            p.Income = r.Income ?? p.Income;
            p.Hobbies = r.Hobbies == null ? p.Hobbies : r.Hobbies.Split(',');
            p.Style = r.Style ?? p.Style;
            p.Emotional = r.Emotional ?? p.Emotional;
            p.PersonalTags = r.PersonalTags ?? p.PersonalTags;
            p.Skills = r.Skills == null ? p.Skills : string.Join(",", r.Skills);
            return new CustomerPersonalInfoModResponseModel { ModSatus = true, Msg = "修改成功" };
        }

        /// <summary>One field per EditElement; Values holds the new value (several for the tag kinds).</summary>
        [Api(ApiFunctionType.个人资料单条上传修改)]
        private EditInfoElementResponseModel EditElementValue(Call call)
        {
            var r = call.Get<EditInfoElementRequestModel>();
            var v = r.Values ?? new string[0];
            var first = v.FirstOrDefault();
            var p = call.User.Profile;
            switch (r.EditElement)
            {
                case EditElement.昵称: p.NickName = first; break;
                case EditElement.地址: p.Address = first; break;
                case EditElement.生日:
                    if (!DateTime.TryParse(first, out var birthday)) throw new ApiException("日期格式错误");
                    p.Birthday = birthday; break;
                case EditElement.身高: p.Height = ParseInt(first); break;
                case EditElement.体重: p.Weight = ParseInt(first); break;
                case EditElement.职业: p.Job = first; break;
                case EditElement.收入: p.Income = first; break;
                case EditElement.风格: p.Style = first; break;
                case EditElement.感情状况: p.Emotional = first; break;
                case EditElement.个性签名: p.Descripition = first; break;
                case EditElement.兴趣爱好: p.Hobbies = v; break;
                case EditElement.个性标签: p.PersonalTags = v; break;
                case EditElement.技能: p.Skills = string.Join(",", v); break;
                case EditElement.个人资料填写:
                    // nickname, signature, area id, address text
                    p.NickName = v.ElementAtOrDefault(0) ?? p.NickName;
                    p.Descripition = v.ElementAtOrDefault(1);
                    p.AreaID = ParseInt(v.ElementAtOrDefault(2)) ?? 0;
                    p.Address = v.ElementAtOrDefault(3);
                    break;
                case EditElement.个人封面修改: p.BgImage = first; break;
                default: throw new ApiException("不支持的资料项 " + (int)r.EditElement);
            }
            return new EditInfoElementResponseModel { Statu = true, Msg = "修改成功" };
        }

        private static int? ParseInt(string s)
        {
            return int.TryParse(new string((s ?? "").TakeWhile(char.IsDigit).ToArray()), out var i) ? (int?)i : null;
        }

        [Api(ApiFunctionType.主页个人信息)]
        private PersonlInfoPageModel PersonlInfo(Call call)
        {
            var u = call.User;
            var profit = Profit(call);
            return new PersonlInfoPageModel
            {
                PhoneNum = u.Phone,
                HeadCirclePath = u.Profile.HeadCirclePath,
                NickName_New = u.Profile.NickName,
                QRCodePath = u.Profile.QRCodePath,
                DataChangeIsCheked = true,
                AgentID = _store.Agents.FirstOrDefault(a => a.Phone == u.Phone)?.ID,
                RecommendExpense = profit.RecommendExpense,
                RecommendIncome = profit.RecommendIncome,
                RecommendedStatusModel = RecommendStatusOf(u)
            };
        }

        [Api(ApiFunctionType.用户信息认证)]
        private UserInfoCheckResponseModel UserCheck(Call call)
        {
            var p = call.User.Profile;
            return new UserInfoCheckResponseModel { DataIsChecked = IsDataChecked(call.User), VideoIsChecked = !string.IsNullOrEmpty(p.VideoHttp), HeadIsChecked = !string.IsNullOrEmpty(p.HeadPath) };
        }

        [Api(ApiFunctionType.获取用户UID)]
        private UIDModel GetUid(Call call)
        {
            return new UIDModel { UID = call.User.Id };
        }

        [Api(ApiFunctionType.用户当前的状态)]
        private UserTypeModel UserStatusOf(Call call)
        {
            return UserTypeOf(call.User);
        }

        [Api(ApiFunctionType.主页信息, Anonymous = true)]
        private MainPageInfoModel MainPageInfo(Call call)
        {
            return new MainPageInfoModel
            {
                SysParaList = ParaGroups(_store.SysParas.Select(p => p.ParaType).Distinct()),
                ServantOrderSelecReturnt = call.User == null ? null : CurrentServantOrder(call.User),
                UserType = call.User == null ? new UserTypeModel() : UserTypeOf(call.User),
                OrderCount = call.User == null ? 0 : OpenOrderCount(call.User)
            };
        }

        [Api(ApiFunctionType.当前位置)]
        private UpdateMapLocationModel UpdateLocation(Call call)
        {
            var r = call.Get<UpdateMapLocationModel>();
            call.User.Longitude = r.Longitude ?? call.User.Longitude;
            call.User.Latitude = r.Latitude ?? call.User.Latitude;
            return new UpdateMapLocationModel { Longitude = call.User.Longitude, Latitude = call.User.Latitude };
        }
    }
}
