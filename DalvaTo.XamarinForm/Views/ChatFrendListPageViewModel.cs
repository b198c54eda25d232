/*
 * Supplies the user's message list to the shared list view model base, which passes no request
 * data here, so the input type is NullModel.
 */
using System;
using System.Collections.Generic;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public class ChatFrendListPageViewModel : ListViewModelBase<MessageViewModel, NullModel>
    {
        protected override List<MessageViewModel> GetData(NullModel obj)
        {
            IHelperService _helperService = DependencyService.Get<IHelperService>();
            try
            {
                return DependencyService.Get<IUserInfoService>().GetUserMessages();
            }
            catch (Exception)
            {
                // On any failure the user sees a try-again-later notice, and the list gets an
                // empty result instead of an exception.
                _helperService.ShowMessage("操作过快,请稍后在试！");
                return new List<MessageViewModel>();
            }
        }
    }
}
