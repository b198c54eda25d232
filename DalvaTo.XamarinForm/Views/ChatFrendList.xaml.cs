/*
 * Shows the user's chat and notification messages and routes each one to the page that handles it.
 * Each time the page appears, it copies App.Token and reloads the list through the view model in
 * the list view's binding context. Tapping a row opens a page on App.mainPage chosen by the
 * message's ClientType. Deleting a row asks for confirmation, calls one of two user-info service
 * deletes, then reloads the list the same way. Leaving the page resets the main page's chat icon.
 */
using System;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using DalvaTo.XamarinForm.Model;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalvaTo.XamarinForm.Base;
using ClientMessageType = DalvaTo.XamarinForm.Model.EnumDefine.ClientMessageType;
using OrderCenterOrderType = DalvaTo.XamarinForm.Model.EnumDefine.OrderCenterOrderType;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// 聊天消息界面
    /// </summary>
    public partial class ChatFrendList : ContentPage
    {

        private IlocalService localService = DependencyService.Get<IlocalService>();
        private IHelperService helperService = DependencyService.Get<IHelperService>();
        private IUserInfoService _userInfoService;
        /// <summary>
        /// This field is filled in the constructor and used by the tap handler's catch block, while
        /// the initializer-filled helperService shows the ended-demand message.
        /// </summary>
        private IHelperService _helperService;
        private ICustomerDemandService _customerDemandService;
        /// <summary>
        /// Passed to the Chating page when an IWantContact message is tapped.
        /// </summary>
        string Token;
        /// <summary>
        /// Cached by Refresh from the list's binding context; Delete_OnClicked reloads through it,
        /// so it is only set once the page has appeared.
        /// </summary>
        ChatFrendListPageViewModel _viewModel;

        public ChatFrendList()
        {
            InitializeComponent();
            _customerDemandService = DependencyService.Get<ICustomerDemandService>();
            _userInfoService = DependencyService.Get<IUserInfoService>();
            _helperService = DependencyService.Get<IHelperService>();

            try
            {
                // Without a token the page pushes the login page and leaves Token unset; Token is
                // read again from App.Token each time the page appears.
                if (string.IsNullOrEmpty(App.Token))
                {
                    // The alert is not awaited, so the login page is pushed while the alert is
                    // still showing.
                    DisplayAlert(GlobalVariable.prompt, "请登录", "确定");
                    PropertiesHelper.PushPage(this, new Login());
                    return;
                }
                Token = App.Token;

            }
            catch (Exception e)
            {

            }
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Puts the main page's chat tab image back to its inactive picture whenever this page
            // leaves view.
            MainPage.ChatFrendIMG.Source = ImageSource.FromFile("messageoldbtn.png");
        }


        /// <summary>
        /// Builds the argument that every RetrieveData call here receives, a new empty instance
        /// each time.
        /// </summary>
        private NullModel GetNullModel()
        {
            return new NullModel();
        }


        private async void ChatFrendView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                MessageViewModel model = e.Item as MessageViewModel;
                if (model == null)
                {
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "列表数据错误！", "确定");
                }
                // Order-related messages carry an OrderId and demand-related ones a DemandId. For
                // example, BusinessOrderCreated, BusinessOrderPaid and DemandPublished all open
                // the order detail page for OrderId. Any type not listed falls to default and does
                // nothing.
                switch (model.DealModel.ClientType)
                {
                    case ClientMessageType.Chat:
                        //我的需求页面
                        if (!_customerDemandService.UserHasDemand())
                        {
                            // A DemandId of zero or less leaves the tap without navigating.
                            if (model.DealModel.DemandId <= 0)
                            {
                                return;
                            }

                            PropertiesHelper.PushPage(App.mainPage, new PersonnelScreening(model.DealModel.DemandId));

                        }
                        else
                        {
                            helperService.ShowMessage("当前需求已经结束");
                        }
                        break;
                    case ClientMessageType.DemandComplaint:
                        //跳转新投诉界面
                        PropertiesHelper.PushPage(App.mainPage, new MyOrders(model.DealModel.DemandId, OrderCenterOrderType.complaint));

                        break;
                    case ClientMessageType.DemandConfirming:
                        // Confirming and cancel messages open the order center with the same order
                        // type for that demand.
                        PropertiesHelper.PushPage(App.mainPage, new MyOrders(model.DealModel.DemandId, OrderCenterOrderType.type));

                        break;
                    case ClientMessageType.IWantContact:
                        //IWantContact
                        if (model.DealModel.DemandId <= 0)
                        {
                            return;
                        }
                        // SendId is held as a string; a non-numeric value makes int.Parse throw,
                        // which the catch below reports through ShowMessage.
                        PropertiesHelper.PushPage(App.mainPage, new Chating(Token, int.Parse(model.DealModel.SendId), model.Title, model.DealModel.DemandId));
                        break;
                    case ClientMessageType.BusinessOrderCreated:
                        PropertiesHelper.PushPage(App.mainPage, new BusinessRoomOrderDetailPage(model.DealModel.OrderId));
                        break;
                    case ClientMessageType.BusinessOrderPaid:
                        PropertiesHelper.PushPage(App.mainPage, new BusinessRoomOrderDetailPage(model.DealModel.OrderId));
                        break;
                    case ClientMessageType.BusinessOrderClosed:
                         //商家补款界面
                        PropertiesHelper.PushPage(App.mainPage, new BusinessRoomAddPayPage(model.DealModel.OrderId));
                        break;
                    case ClientMessageType.UserDepositVerifying:
                        //商家保证金审核通过界面
                        PropertiesHelper.PushPage(App.mainPage, new ApplyEntryMoney());
                        break;
                    case ClientMessageType.UserDepositPassed:
                        PropertiesHelper.PushPage(App.mainPage, new ApplyEntryMoney());
                        break;
                    case ClientMessageType.UserAuthPassed:
                        //认证信息审核通过
                        PropertiesHelper.PushPage(App.mainPage, new ProfilesEditPage());
                        break;
                    case ClientMessageType.UserAuthRejected:
                        //未通过
                        PropertiesHelper.PushPage(App.mainPage, new ProfilesEditPage());
                        break;
                    case ClientMessageType.UserWalletCredit:
                        //到账
                        PropertiesHelper.PushPage(App.mainPage, new MyAccount());
                        break;
                    case ClientMessageType.IWantCancelOrder:
                        //取消订单
                        PropertiesHelper.PushPage(App.mainPage, new MyOrders(model.DealModel.DemandId, OrderCenterOrderType.type));
                        break;
                    case ClientMessageType.DemandPublished:
                        //需求发布成功
                        PropertiesHelper.PushPage(App.mainPage, new BusinessRoomOrderDetailPage(model.DealModel.OrderId));
                        break;
                    case ClientMessageType.BusinessOrderClosedToReceiver:
                        //商家结款
                        PropertiesHelper.PushPage(App.mainPage, new MoneyOnWayPage());
                        break;
                    case ClientMessageType.UserWalletDebit:
                        //提现
                        PropertiesHelper.PushPage(App.mainPage, new MyAccount());
                        break;
                    case ClientMessageType.Notice:
                        PropertiesHelper.PushPage(App.mainPage, new MyOrders(model.DealModel.DemandId, OrderCenterOrderType.complaint));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while routing is shown only as its message text.
                _helperService.ShowMessage(ex.Message);
            }
        }


        private async void Delete_OnClicked(object sender, EventArgs e)
        {
            try
            {
                StackLayout stack = sender as StackLayout;
                // Delete reads the row's binding context directly as a MessageDealModel, not as
                // the MessageViewModel the tap handler receives.
                MessageDealModel model = stack.BindingContext as MessageDealModel;
                var ok = await DisplayAlert(GlobalVariable.prompt, "您确定要删除该信息?", "确定", "取消");

                if (ok)
                {
                    bool deleted = false;
                    // IWantContact chats are deleted by demand id plus the numeric sender id.
                    // Every other type is deleted as a notice by its Id.
                    if (model.ClientType == ClientMessageType.IWantContact)
                    {
                        deleted = _userInfoService.DeleteChat(model.DemandId,int.Parse(model.SendId));
                    }
                    else
                    {
                        deleted = _userInfoService.DeleteNotice(model.Id);
                    }

                    // On success the list reloads and the method returns; a false result from the
                    // service falls through to the failure alert.
                    if (deleted)
                    {
                        _viewModel.RetrieveData(GetNullModel());
                        return;
                    }
                    await App.mainPage.DisplayAlert(GlobalVariable.prompt, "删除失败", "确定");
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a failed SendId parse, are shown as an alert on the main
                // page.
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reading the token again on each appearance picks up a login made after the page was
            // constructed.
            Token = App.Token;
            Refresh();
        }

        public void Refresh()
        {
            // The view model is taken from the XAML list's binding context on each refresh, so it
            // matches whatever the list is currently bound to.
            _viewModel = (ChatFrendListPageViewModel)ChatFrendListView.BindingContext;
            _viewModel.RetrieveData(GetNullModel());
        }
    }
}
