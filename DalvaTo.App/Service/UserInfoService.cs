/*
 * Connects the app to a remote API and to a local SQLite store. Every remote call goes through one
 * BaseService instance made in the constructor: it sends a request model tagged with an
 * ApiFunctionType and reads back a typed reply. Login and registration then save the returned
 * token into the local user record through UserInfoData. Notices and chat messages are read from
 * the SQLite connection that DependencyService supplies, grouped by demand and sender, and merged
 * into one list sorted newest first. GetUserMessages and DeleteChat treat the first ClientUserInfo
 * row as the current user, so that row must be stored first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using DalvaTo.App.Service.HttpRequest;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using DalvaTo.App.Service.DataBase;
using SQLite;
using DalvaTo.XamarinForm.ViewModels;

namespace DalvaTo.App.Service
{
    public class UserInfoService : IUserInfoService
    {
        public UserInfoService()
        {
            // This is the only line that assigns _baseService, and every remote call on this
            // instance shares it.
            _baseService = new BaseService();
        }

        public void SetLog(string str)
        {
            try
            {
                HttpHelper helper = new HttpHelper();
                // The source cancels itself after 10000 ms, and the task also cancels it once
                // PostLog returns.
                CancellationTokenSource cancelTokenSource = new CancellationTokenSource(10000);
                // The caller waits at most 3000 ms. If posting takes longer, Wait returns false,
                // the method goes on and the post keeps running in the background.
                Task.Factory.StartNew(() =>
                {
                    helper.PostLog(ApiPara.LogApiServer, str);
                    cancelTokenSource.Cancel();
                }, cancelTokenSource.Token).Wait(3000);
                // This cancels the source when the task has not done so, for example when the 3000
                // ms wait ran out first. The empty catch swallows any exception, so logging never
                // throws to the caller.
                if (!cancelTokenSource.IsCancellationRequested)
                {
                    cancelTokenSource.Cancel();
                }
            }
            catch (Exception ex)
            {
            }
        }

        public CustomerLoginReturnModel UserLogin(ClientUserInfo info)
        {
            try
            {
                CustomerLoginModel customer = new CustomerLoginModel()
                {
                    PassWord = info.Pwd,
                    Phone = info.Phone
                };
                // Only the Status flag of the reply is checked. If the reply is null, reading
                // Status throws, and the catch below rethrows it.
                CustomerLoginReturnModel result = _baseService.RequestAndResponse<CustomerLoginModel, CustomerLoginReturnModel>(customer, ApiFunctionType.UserCustomerLogin);

                if (result.Status)
                {
                    UserInfoData ud = new UserInfoData();
                    info.Token = result.Token;
                    // Saves the phone, password and new token as the local user row, which later
                    // local queries read as the current user.
                    ud.InsertAndUpdateFirstItem(info);
                }
                return result;
            }
            catch (Exception exc)
            {
                // The new Exception carries only the message text, so callers see the plain
                // Exception type instead of the original one.
                throw new Exception(exc.Message);
            }
            finally
            {

            }
        }

        public bool UserRegister(ClientUserInfo info)
        {
            CustomerRegModel customer = new CustomerRegModel()
            {
                PassWord = info.Pwd,
                PhoneNO = info.Phone,
                Sex = info.sex
            };

            try
            {
                CustomerRegReturnModel result = _baseService.RequestAndResponse<CustomerRegModel, CustomerRegReturnModel>(customer, ApiFunctionType.UserCustomerReg);
                // Registration counts as a success whenever the service returns any reply object.
                // No status flag is checked here, unlike login.
                if(result != null)
                {
                    UserInfoData ud = new UserInfoData();
                    info.Token = result.Token;
                    ud.InsertAndUpdateFirstItem(info);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            finally
            {
            }
        }

        public bool UserRetrievePassword(CustomerRegModel info)
        {
            try
            {
                // The result is the Result flag of the reply to the send-password request.
                return _baseService.RequestAndResponse<CustomerRegModel, BoolResultModel>(info, ApiFunctionType.UserCustomerSendPassWord).Result;
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        public bool CheckUserInfo(CustomerLoginModel user)
        {
            try
            {
                // Returns the server's Result flag for the login model, without touching local
                // storage.
                return _baseService.RequestAndResponse<CustomerLoginModel, BoolResultModel>(user, ApiFunctionType.CheckUserInfo).Result;
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            finally
            {

            }
        }

        public bool UserBaiduID(BaiduPushID model)
        {
            try
            {
                // The OK flag of the reply is returned as the result of registering the push ID.
                return _baseService.RequestAndResponse<BaiduPushID, BaiduPushBool>(model, ApiFunctionType.SetUserBaiduId).OK;
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        public void UpdateMapLocation()
        {

        }

        public void InsertUserNotice(UserNotice info)
        {
            UserInfoData service = new UserInfoData();
            // Notices are written only to the local database; nothing is sent to the server.
            service.InsertNotice(info);
        }

        public List<UserNotice> UserNoticeList()
        {
            UserInfoData service = new UserInfoData();
            var conn = DependencyService.Get<IGetSqliteConnection>().GetConnection();
            var list = service.GetNotice();
            // Only unread local chat messages are grouped here, one group per pair of demand and
            // sender, so each conversation yields one UserNotice.
            var msgList = (from o in conn.Table<ChatMessageModel>().Where(o => o.HasRead == false) group o by new { o.DemandId, o.SendUserId } into o select new UserNotice
            {
                // Each field reads the newest message of the group, found by ordering on SendTime
                // and taking the last one. The literal fallbacks apply only if that lookup returns
                // null.
                Title = o.OrderBy(o1 => o1.SendTime).LastOrDefault() == null ? "暂无" : o.OrderBy(o1 => o1.SendTime).LastOrDefault().SendUserNickName,
                DemandID = o.Key.DemandId,
                SendID = o.Key.SendUserId.ToString(),
                ClickImage = o.OrderBy(o1 => o1.SendTime).LastOrDefault() == null ? "richman.png" : o.OrderBy(o1 => o1.SendTime).LastOrDefault().SendUserHeadPath,
                ClientType = ClientMessageType.ChatApply,
                SendTime = o.OrderBy(o1 => o1.SendTime).LastOrDefault() == null ? DateTime.Now : o.OrderBy(o1 => o1.SendTime).LastOrDefault().SendTime,
                Notice = o.OrderBy(o1 => o1.SendTime).LastOrDefault() == null ? "您有新的消息，请注意查看" : o.OrderBy(o1 => o1.SendTime).LastOrDefault().MessageContent
            });
            // Stored notices and chat summaries are merged and sorted newest first. For example, a
            // notice at 10:00 and a chat at 10:05 come out chat first.
            return list.Concat(msgList).OrderByDescending(o => o.SendTime).ToList();
        }
        public List<MessageViewModel> GetUserMessages()
        {
            try
            {
                var conn = DependencyService.Get<IGetSqliteConnection>().GetConnection();
                // The first user row is taken as the logged-in user. With no user row, an empty
                // list is returned.
                var user = conn.Table<ClientUserInfo>().FirstOrDefault();
                if (user == null)
                    return new List<MessageViewModel>();
                var list = conn.Table<UserNotice>().Where(o => o.Token == user.Token).ToList();
                // Only rows carrying the current user's token are read, and the SendUserToken
                // filter leaves out messages the user sent.
                var allChatMessages = conn.Table<ChatMessageModel>().Where(o => o.Token == user.Token && o.SendUserToken != user.Token).ToList();
                var msgList = from o in list select new MessageViewModel
                {
                    ClickImage = o.ClickImage,
                    SendTime = o.SendTime,
                    Message = o.Notice,
                    Title = o.Title,
                    Count=1,
                    IsChatCountVisible=false,
                    DealModel = new MessageDealModel
                    {
                        Id = o.ID,
                        ClientType = o.ClientType,
                        DemandId = o.DemandID,
                        SendId = o.SendID,
                        OrderId=o.OrderID
                    }
                };
                // Unlike UserNoticeList, read messages are grouped too. Count is the number of
                // unread messages in the group, so a group of 3 messages with 2 unread gives Count
                // 2 and a visible badge.
                var subChatList = from o in allChatMessages group o by new { o.DemandId, o.SendUserId } into o
                                  select new MessageViewModel
                                  {
                                      Title = o.OrderBy(j => j.SendTime).LastOrDefault() == null ? "暂无" : o.OrderBy(j => j.SendTime).LastOrDefault().SendUserNickName,
                                      ClickImage = o.OrderBy(j => j.SendTime).LastOrDefault() != null ? (o.OrderBy(j => j.SendTime).LastOrDefault().SendUserHeadPath == null ? "richman.png" : o.OrderBy(j => j.SendTime).LastOrDefault().SendUserHeadPath) : "richman.png",
                                      SendTime = o.OrderBy(j => j.SendTime).LastOrDefault() == null ? DateTime.Now : o.OrderBy(j => j.SendTime).LastOrDefault().SendTime,
                                      Message = o.OrderBy(j => j.SendTime).LastOrDefault() == null ? "您有新的消息，请注意查看" : o.OrderBy(j => j.SendTime).LastOrDefault().MessageContent,
                                      Count = o.Count(j => j.HasRead == false),
                                      IsChatCountVisible = o.Any(j => j.HasRead == false),
                                      DealModel = new MessageDealModel
                                      {
                                          Id = 0,
                                          ClientType = ClientMessageType.ChatApply,
                                          DemandId = o.Key.DemandId,
                                          SendId = o.Key.SendUserId.ToString(),
                                      }
                                  };
                return msgList.Concat(subChatList).OrderByDescending(o => o.SendTime).ToList();
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }




        public bool SetClick(int ID, string click)
        {
            UserInfoData service = new UserInfoData();
            // Passes the ID and click value to UserInfoData and returns its result.
            return service.SetClick(ID, click);
        }

        public bool UserUpdatePassword(UpdatePasswordModel info)
        {
            // This method has no try/catch, so exceptions from the request reach the caller
            // unchanged.
            return _baseService.RequestAndResponse<UpdatePasswordModel, BoolResultModel>(info, ApiFunctionType.UpdatePassWord).Result;
        }

        //区域本地化
        public bool JudgeArea()
        {
            UserInfoData service = new UserInfoData();
            // Passes the check to UserInfoData; the area methods below likewise each create a new
            // UserInfoData and return its result.
            return service.JudgeArea();
        }

        public bool InsertArea(List<Area> model)
        {
            UserInfoData service = new UserInfoData();
            return service.InsertArea(model);
        }

        public List<Area> GetArea()
        {
            UserInfoData service = new UserInfoData();
            return service.GetArea();
        }
        public List<Area> GetAreaByPID(int PID)
        {
            UserInfoData service = new UserInfoData();
            return service.GetAreaByPID(PID);
        }
        public Area GetAreaP(int PID)
        {
            UserInfoData service = new UserInfoData();
            return service.GetAreaP(PID);
        }
        public bool DeleteNotice(int id)
        {
            UserInfoData service = new UserInfoData();
            // Removes a stored notice by its local ID and returns the result from UserInfoData.
            return service.DeleteNotice(id);
        }

        public bool DeleteChat(int demandId, int sendId)
        {
            var conn = DependencyService.Get<IGetSqliteConnection>().GetConnection();
            // The user row is read without a null check, so a user row must already be stored
            // before this is called.
            var user = conn.Table<ClientUserInfo>().FirstOrDefault();
            var list = conn.Table<ChatMessageModel>();
            // Returns false only when the chat table is empty; otherwise it returns true even if
            // no row matched.
            if (!list.Any())
                return false;
            // Deletes one conversation within the demand in both directions: messages that sender
            // sent to the current user, and messages the current user sent to that sender.
            list.Delete(o => o.DemandId == demandId && ((o.SendUserId == sendId && o.ReciveUserToken == user.Token) || (o.SendUserToken == user.Token && o.ReciveUserId == sendId)));
            return true;
        }

        public void SetChatHasRead(int demandId, int sendId)
        {
            var conn = DependencyService.Get<IGetSqliteConnection>().GetConnection();
            // Marks every message of that demand from that sender as read, whatever its token,
            // then writes them all back in a single UpdateAll call.
            var list = conn.Table<ChatMessageModel>().Where(o => o.DemandId == demandId && o.SendUserId == sendId).ToList();
            foreach (var item in list)
            {
                item.HasRead = true;
            }
            conn.UpdateAll(list);
        }

        public void EndDemandMsg(List<int> demandIds)
        {
            var service = new UserInfoData();
            var conn = DependencyService.Get<IGetSqliteConnection>().GetConnection();
            var chatMsgs = conn.Table<ChatMessageModel>();
            foreach (var item in demandIds)
            {
                // Removes every local chat message for each listed demand. An empty list deletes
                // nothing.
                chatMsgs.Delete(o => o.DemandId == item);
            }
        }

        /// <summary>
        /// Set once in the constructor and used by every method that calls the remote API.
        /// </summary>
        private BaseService _baseService;
    }
}
