/*
 * A payment page for one demand/response pair: it loads the pay details, binds them to the view
 * and starts an Alipay payment from the pay button. When the payment service reports success, it
 * polls the order centre until the order shows as paid, then alerts and pops the page. `_data` and
 * `_paymentService` are set by `load` and read by the click and result handlers. `OnAppearing` and
 * `OnDisappearing` attach and detach the result handler as the page is shown and hidden.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Services;

namespace DalvaTo.XamarinForm.Views
{
    public partial class OrderPay : ContentPage
    {
        private bool canPay = true;
        private readonly IShowPayDemandService showPayDemandService;
        private readonly int _demandId;
        private readonly int _responseId;
        private EnumDefine.FinancialRecordSourceType _type;
        IPaymentService _paymentService;
        ShowPayDemandDetailReturnModel _data;
        private readonly IHelperService _helperService;
        public OrderPay(int demandId, int responseId,EnumDefine.FinancialRecordSourceType type)
        {
            InitializeComponent();
            _responseId = responseId;
            _demandId = demandId;
            _type = type;
            showPayDemandService = DependencyService.Get<IShowPayDemandService>();
            _helperService = DependencyService.Get<IHelperService>();
            // The work in `load` is queued to the main thread, so `_data` and `_paymentService`
            // stay null until it runs; `OnAppearing`'s null check allows for this.
            load();
        }

        public void load()
        {
            //异步加载页面数据
            var t = new Task(() =>
            {
                //必须借助主线程更新UI
                Device.BeginInvokeOnMainThread(() =>
                {
                    #region 页面加载内容

                    try
                    {
                        //构建请求参数
                        DemandIDandResponseID demandIDandResponseID = new DemandIDandResponseID
                        {
                            DemandID = _demandId,
                            ResponseID=_responseId,
                            Type=_type
                        };
                        // This runs synchronously on the UI thread; if it throws, the message is
                        // shown and none of the later wiring happens.
                        _data = showPayDemandService.ShowPayDemandDetail(demandIDandResponseID);
                        // The amount due is set to the full total, so the bound view shows the
                        // whole price as payable.
                        _data.NeedToPay = _data.TotalPrice;
                        this.BindingContext = _data;
                        // The click handler is attached only after data has loaded, so the button
                        // cannot reach `YueClick` with a null `_data`; a failed load leaves the
                        // button unwired.
                        Button_pay.Clicked += YueClick;
                        _paymentService = DependencyService.Get<IPaymentService>();
                        // `OnAppearing` removes this handler before adding it again, so an
                        // appearance after this point does not add a second subscription.
                        _paymentService.OnPayFinished += PaymentService_OnPayFinished;
                    }
                    catch (Exception e)
                    {
                        _helperService.ShowMessage(e.Message);
                    }
                    #endregion
                });
            });
            t.Start();
        }


        //支付宝支付
        private async void YueClick(object sender, EventArgs e)
        {
            // Ignores taps while `canPay` is false.
            if (!canPay)
            {
                return;
            }
            try
            {
                canPay = false;
                // This HUD is hidden by the result handler, not by this method.
                _helperService.ShowHUD("");
                // The outcome is not returned here; it arrives through `OnPayFinished`.
                _paymentService.Alipay(_data.OrderString);
            }
            catch (Exception ex)
            {
                await DisplayAlert(GlobalVariable.prompt,ex.Message,"确定");
            }
            finally
            {
                // `canPay` is restored as soon as the Alipay call returns or throws.
                canPay = true;
            }
        }

        /// <summary>
        /// Unsubscribes first, so a repeated OnPayFinished is ignored while this result is handled;
        /// after a failed attempt the handler is attached again so a retry on this page is handled.
        /// </summary>
        private async void PaymentService_OnPayFinished(object sender, AlipayResult e)
        {
            _paymentService.OnPayFinished -= PaymentService_OnPayFinished;
            //支付成功
            if (e.ResultStatus == "9000")
            {
                IOrderCenterService svc = DependencyService.Get<IOrderCenterService>();
                // The paid-status query uses the page's ids and type plus the order number from
                // the loaded data.
                OrderPayNoModel request = new OrderPayNoModel
                {
                    DemandID = _demandId,
                    ResponseID = _responseId,
                    OrderNo = _data.OrderNo,
                    OrderType = _type
                };
                var flag = false;
                var paid = false;
                var number = 1;

                // Polls once a second; number starts at 1 and is bumped after each check, so at
                // most 10 checks run. The test below treats a last check that was unpaid as failure.
                while (!flag)
                {
                    // Waits before each check, so the first query runs one second after the result
                    // arrives.
                    await Task.Delay(1000);
                    paid = svc.OrderIsPay(request);
                    flag = paid;
                    number ++;
                    if (number > 10)
                        flag = true;
                }

                // Hides the HUD shown by `YueClick` before any alert appears.
                _helperService.HideHUD();
                // Only the result of the last check decides, so a payment confirmed on the
                // last try is reported as paid.
                if (!paid)
                {
                    await DisplayAlert(GlobalVariable.prompt, "对不起，您的订单支付失败，请确认您订单和账号信息准确。如有疑问，请与平台工作人员联系。", "确定");
                    PropertiesHelper.PopPage(App.mainPage);
                }
                else
                {
                    await DisplayAlert(GlobalVariable.prompt, "支付成功，钱已到平台账户。约会时请保管好自己的财务。如有疑问，请联系平台客服人员：000-00000000", "确定");
                    // With more than two pages stacked, this removes the page just below this one.
                    // For example, with four pages it removes index 2, so that page is not
                    // returned to after the pop.
                    if (App.mainPage.Navigation.NavigationStack.Count > 2)
                        App.mainPage.Navigation.RemovePage(App.mainPage.Navigation.NavigationStack[App.mainPage.Navigation.NavigationStack.Count - 2]);
                    PropertiesHelper.PopPage(App.mainPage);
                }                
            }
            else
            {
                _paymentService.OnPayFinished += PaymentService_OnPayFinished;
                await DisplayAlert(GlobalVariable.prompt, "对不起，您的订单支付失败，请确认您订单和账号信息准确。如有疑问，请与平台工作人员联系。", "确定");
                // The HUD stays visible until the failure alert is dismissed.
                _helperService.HideHUD();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-enables paying whenever the page comes back into view.
            canPay = true;
            if (_paymentService != null)
            {
                // Removing before adding keeps at most one subscription, however many times the
                // page appears.
                _paymentService.OnPayFinished -= PaymentService_OnPayFinished;
                _paymentService.OnPayFinished += PaymentService_OnPayFinished;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // While the page is hidden, payment results are not handled by it.
            if (_paymentService != null)
                _paymentService.OnPayFinished -= PaymentService_OnPayFinished;
        }
    }
}
