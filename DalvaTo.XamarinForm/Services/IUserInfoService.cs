/*
 * Declares user-account and local-record operations: login, registration and password calls,
 * push-ID registration, and notice, area and chat-message records. Many calls return bool; area
 * reads come back as a full list or filtered by a parent ID.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.ViewModels;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    public interface IUserInfoService
    {
        bool CheckUserInfo(CustomerLoginModel user);

        void SetLog(string str);

        CustomerLoginReturnModel UserLogin(ClientUserInfo info);

        bool UserRegister(ClientUserInfo info);

        /// <summary>
        /// 找回密码
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        bool UserRetrievePassword(CustomerRegModel info);

        bool UserUpdatePassword(UpdatePasswordModel info);

        bool UserBaiduID(BaiduPushID model);

        void InsertUserNotice(UserNotice info);

        List<UserNotice> UserNoticeList();

        bool SetClick(int ID, string click);

        /// <summary>
        /// 是否得到了地区吧
        /// </summary>
        /// <returns></returns>
        bool JudgeArea();

        /// <summary>
        /// 保存地区
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool InsertArea(List<Area> model);

        /// <summary>
        /// 获取所有地区
        /// </summary>
        /// <returns></returns>
        List<Area> GetArea();

        /// <summary>
        /// GetAreaByPID returns a list for a parent ID, while GetAreaP returns a single Area for
        /// the same kind of key.
        /// </summary>
        List<Area> GetAreaByPID(int PID);

        Area GetAreaP(int PID);

        bool DeleteNotice(int id);

        /// <summary>
        /// Chat records are addressed by a demandId and sendId pair, the same key SetChatHasRead
        /// takes.
        /// </summary>
        bool DeleteChat(int demandId, int sendId);

        List<MessageViewModel> GetUserMessages();

        void SetChatHasRead(int demandId, int sendId);

        void EndDemandMsg(List<int> demandIds);

    }
}
