/*
 * Declares chat operations that each map a request model to a response model, plus MyChatInfo,
 * which takes no arguments.
 */
using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{

    public interface IChatService
    {
        ChatLoginReaponseModel Login(ChatLoginRequestModel request);
        List<ChatFrendListResponsetModel> GetChatFrendList(ChatFrendListRequestModel request);
        ChatHeadResponseModel ChatHeadImg(ChatHeadRequsetModel request);
        MyChatInfo  MyChatInfo();
    }
}
