// Stand-in server: the chat calls over HTTP (login, friend list, heads, own info).
using System.Collections.Generic;
using System.Linq;
using DalvaTo.Chat.Common;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        [Api(ApiFunctionType.聊天服务登录, Anonymous = true)]
        private ChatLoginReaponseModel ChatLogin(Call call)
        {
            var r = call.Get<ChatLoginRequestModel>();
            var user = r.UserId.HasValue ? _store.UserById(r.UserId.Value) : _store.UserByToken(r.Token ?? call.Token);
            if (user == null) throw new ApiException("请登录", FaileType.请登录);
            return new ChatLoginReaponseModel { UserId = user.Id, Token = r.UserId.HasValue ? null : (r.Token ?? call.Token), CanChat = true, NickName = user.Profile.NickName, HeadImage = user.Profile.HeadPath };
        }

        /// <summary>Everyone the caller has exchanged chat messages with, one row per (user, demand).</summary>
        [Api(ApiFunctionType.聊天对象列表)]
        private List<ChatFrendListResponsetModel> ChatFriends(Call call)
        {
            var me = call.User.Id;
            return _hub.Messages.Select(m => m.Data).OfType<ResponseChatData>()
                .Where(c => c.SendUserId == me || c.ReceiveUserId == me)
                .Select(c => new { Other = c.SendUserId == me ? c.ReceiveUserId : c.SendUserId, c.DemandId })
                .Distinct()
                .Select(x => _store.UserById(x.Other) is User u ? new ChatFrendListResponsetModel { UserId = u.Id, UserToken = u.Profile.Token, NickName = u.Profile.NickName, HeadPath = u.Profile.HeadPath, Sex = u.Profile.Sex, DemandId = x.DemandId } : null)
                .Where(f => f != null).ToList();
        }

        [Api(ApiFunctionType.聊天头像)]
        private ChatHeadResponseModel ChatHead(Call call)
        {
            var other = _store.UserById(call.Get<ChatHeadRequsetModel>().ResponseId);
            return new ChatHeadResponseModel { MyHead = call.User.Profile.HeadPath, ChaterHead = other?.Profile.HeadPath };
        }

        [Api(ApiFunctionType.聊天我的信息)]
        private MyChatInfo MyChatInfo(Call call)
        {
            return new MyChatInfo { Id = call.User.Id, NickName = call.User.Profile.NickName };
        }
    }
}
