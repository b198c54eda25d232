/*
 * Loads the list with a single unpaged call to the registered IAccountMoneyOnWayService. Only the
 * one-argument GetData is overridden, so the base class takes the row count as the total and
 * scrolling never fetches a second page.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// 在途资金
    /// </summary>
    public class MoneyOnWayPageViewModel : ListViewModelBase<AccountMoneyOnWayResponseModel, AccountMoneyOnWayRequestModel>
    {
        protected override List<AccountMoneyOnWayResponseModel> GetData(AccountMoneyOnWayRequestModel obj)
        {
            return DependencyService.Get<IAccountMoneyOnWayService>().GetUserNotGotMoneyInfo(obj);
        }
    }
}
