/*
 * Handles the chat service calls: login, friend list, avatar lookup and the user's own chat info.
 * Every method forwards its request to one shared BaseService. Each also rethrows any escaping
 * exception as a plain Exception with the same message.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;

namespace DalvaTo.App.SharedProject
{
    public class ChatService : IChatService
    {
        private BaseService _baseService;
        public ChatService()
        {
            _baseService = new BaseService();
        }
        /// <summary>
        /// 获取登录信息
        /// </summary>
        /// <returns></returns>
        public ChatLoginReaponseModel Login(ChatLoginRequestModel request)
        {
            // ChatLogin is not among the untimed function codes in BaseService. A login that takes
            // longer than 3 seconds therefore yields an empty ChatLoginReaponseModel.
            try { return _baseService.RequestAndResponse<ChatLoginRequestModel, ChatLoginReaponseModel>(request, ApiFunctionType.ChatLogin); }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// 获取聊天好友列表
        /// </summary>
        /// <returns></returns>
        public List<ChatFrendListResponsetModel> GetChatFrendList(ChatFrendListRequestModel request)
        {
            // The friend list is also subject to the 3-second limit. A slow reply produces an
            // empty list, while other failures give null.
            try { return _baseService.RequestAndResponse<ChatFrendListRequestModel, List<ChatFrendListResponsetModel>>(request, ApiFunctionType.ChatFriendList); }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// 获取聊天头像
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public ChatHeadResponseModel ChatHeadImg(ChatHeadRequsetModel request)
        {
            try { return _baseService.RequestAndResponse<ChatHeadRequsetModel, ChatHeadResponseModel>(request, ApiFunctionType.ChatHead); }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Takes no argument, because the request carries no fields of its own and the server can
        /// identify the user from the token.
        /// </summary>
        public MyChatInfo MyChatInfo()
        {
            try
            {
                // A new, empty MyChatInfoRequest is serialized as the Para payload. The user
                // identity travels only in the token that BaseService adds to the request
                // envelope.
                return _baseService.RequestAndResponse<MyChatInfoRequest, MyChatInfo>(new MyChatInfoRequest(), ApiFunctionType.MyChatInfo);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
