/*
 * Contract for fetching, from a request model, a list of responses about account money on the way.
 */
using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    public interface IAccountMoneyOnWayService
    {
        /// <summary>
        /// 获取记账任务的接单信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        List<AccountMoneyOnWayResponseModel> GetUserNotGotMoneyInfo(AccountMoneyOnWayRequestModel model);
    }
}
