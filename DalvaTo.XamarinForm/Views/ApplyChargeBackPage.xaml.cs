/*
 * Collects a required reason for a charge-back on one order, sends it to the order center service,
 * shows the reply, then removes one page from the navigation stack and pops this page. Service
 * failures are shown as a message instead.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.XamarinForm.Views
{
    public partial class ApplyChargeBackPage : ContentPage
    {
        private readonly IOrderCenterService _orderCenterService;
        private IHelperService _helperService;
        private int _orderId;
        private ChargeBackType _chargeBackType;
        /// <summary>
        /// The charge-back type and order id are kept for the request and for choosing which
        /// stacked page to remove.
        /// </summary>
        public ApplyChargeBackPage(ChargeBackType chargeBackType,int orderId)
        {
            InitializeComponent();
            {
                _orderCenterService = DependencyService.Get<IOrderCenterService>();
                _helperService = DependencyService.Get<IHelperService>();
                _chargeBackType = chargeBackType;
                _orderId = orderId;
            }
        }

        async void ButtonChargeBack_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Null or empty text stops here before any service call, but whitespace-only text
                // is still sent.
                if (string.IsNullOrEmpty(Description.Text))
                {
                    await DisplayAlert(GlobalVariable.prompt, "请输入申请理由，便于我们更好地处理退款请求", "确定");
                    return;
                }

                var result = _orderCenterService.ChargeBackOrder(new ChargeBackOrderRequestModel()
                {
                    ChargeBackType = _chargeBackType,
                    OrderId = _orderId,
                    IsApply = true,
                    Description = Description.Text,
                });
                // The reply message is shown whatever the outcome, before navigation changes.
                await DisplayAlert(GlobalVariable.prompt, result.Msg, "确定");
                // The index counts from the top of the stack: 1 is the top entry, 2 the one below
                // it. Types other than the two tested keep 1.
                var index = 1;
                if (_chargeBackType == ChargeBackType.BackMoney)
                {
                    index = 1;
                }

                if (_chargeBackType == ChargeBackType.BackCoin)
                {
                    index = 2;
                }
                // Requiring Count > index keeps Count - index at 1 or more, so the root page is
                // never removed. Example: with 4 pages and BackCoin, the entry at position 2 goes.
                if (Navigation.NavigationStack.Count > index)
                {
                    Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - index]);
                }
                PropertiesHelper.PopPage(this);
            }
            catch (Exception exception)
            {
                // An exception from the service or from navigation leaves the user on this page.
                _helperService.ShowMessage(exception.Message);
                return;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
