/*
 * Shows one paid room-order addition and lets the user pay it through Alipay. The constructor
 * binds an empty model and starts BindData, which loads the record on a background task and
 * updates the bindings, image and pay controls on the main thread. Pay_Click sends the record's
 * OrderInfo to the payment service and subscribes PaymentService_OnPayFinished. For a "9000"
 * result, that handler polls the order-centre service until the server confirms payment, then
 * reports the outcome and may pop the page. The canPay flag, reset by OnAppearing, blocks repeat
 * taps while an attempt is running.
 */
namespace DalvaTo.XamarinForm.Views
{
    using DalvaTo.XamarinForm.Base;
    using DalvaTo.XamarinForm.Services;
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using DalvaTo.XamarinForm.Model;
    using static DalvaTo.XamarinForm.Model.EnumDefine;
    using System.Runtime.CompilerServices;
    using System.Linq;
    using CustomerControls;

    public partial class BusinessRoomAddPayPage : AppBasePage
    {
        readonly IBusinessRoomService _businessRoomService;
        readonly IPaymentService _paymentService;
        int _businessRoomOrderAdditionID;
        /// <summary>
        /// Starts as an empty model so the XAML bindings have an object before BindData replaces it
        /// with the server record.
        /// </summary>
        BusinessRoomOrderAdditionResponseModel orderData = new BusinessRoomOrderAdditionResponseModel();
        public BusinessRoomAddPayPage(int businessRoomOrderAdditionID)
        {
            _businessRoomOrderAdditionID = businessRoomOrderAdditionID;
            _businessRoomService = DependencyService.Get<IBusinessRoomService>();
            _paymentService = DependencyService.Get<IPaymentService>();
            InitializeComponent();
            // At this point the bindings point to the empty model; BindData later assigns the
            // loaded instance again.
            this.BindingContext = orderData;
            BindData();
            pay.Clicked += Pay_Click;
        }

        private void BindData()
        {
            // The service call blocks, so it runs on a thread-pool task; only the UI changes are
            // sent back to the main thread.
            new Task(() =>
            {
                try
                {
                    orderData = _businessRoomService.GetBusinessRoomOrderAddition(new DemandIDandResponseID {
                        DemandID=0,
                        ResponseID=_businessRoomOrderAdditionID,
                        Type=FinancialRecordSourceType.PaidRoomOrderAddition
                    });
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindingContext = orderData;
                        // Only the first path is shown, as a single fixed-size image; a null or
                        // empty list adds no image.
                        if (orderData.path != null && orderData.path.Any())
                        {
                            img.Children.Add(new Image
                            {
                                Source = orderData.path.FirstOrDefault(),
                                HorizontalOptions = LayoutOptions.Fill,
                                Aspect = Aspect.AspectFit,
                                WidthRequest = 150,
                                HeightRequest = 80
                            });
                        }
                        // The pay button and payment-method controls are only made visible when
                        // the order is still unpaid.
                        if (orderData.PayStatus == OrderPayStatus.UnPay)
                        {
                            pay.IsVisible = true;
                            PayWay.IsVisible = true;
                        }
                    });
                }
                catch (Exception ex)
                {
                    _helper.ShowMessage(ex.Message);
                }
            }).Start();
        }
        /// <summary>
        /// Cleared when an attempt starts, so further taps return at once; the catch in Pay_Click
        /// and OnAppearing set it back to true.
        /// </summary>
        bool canPay = true;
        private async void Pay_Click(object sender, EventArgs e)
        {
            if (!canPay)
            {
                return;
            }
            try
            {
                canPay = false;
                // Removing the handler before adding it keeps at most one subscription, even if an
                // earlier attempt never raised OnPayFinished.
                _paymentService.OnPayFinished -= PaymentService_OnPayFinished;
                _paymentService.OnPayFinished += PaymentService_OnPayFinished;
                _paymentService.Alipay(orderData.OrderInfo);
            }
            catch (System.Exception ex)
            {
                // On a failed start the subscription is dropped and canPay is restored, so the
                // user can try again at once.
                _paymentService.OnPayFinished -= PaymentService_OnPayFinished;
                this.canPay = true;
                await DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
                return;
            }
        }
        /// <summary>
        /// Runs once per completed Alipay attempt; the handler unsubscribes itself first, and each
        /// attempt from this page instance subscribes it again.
        /// </summary>
        private async void PaymentService_OnPayFinished(object sender, AlipayResult e)
        {
            _paymentService.OnPayFinished -= PaymentService_OnPayFinished;
            if (e.ResultStatus == "9000")
            {
                _helper.ShowHUD("");
                var _service = DependencyService.Get<IOrderCenterService>();
                var model = new OrderPayNoModel();
                // The order's UserID and PayNo identify the order when the server is asked whether
                // it has been paid.
                model.DemandID = orderData.UserID;
                model.ResponseID = _businessRoomOrderAdditionID;
                model.OrderNo = orderData.PayNo;
                model.OrderType = FinancialRecordSourceType.PaidRoomOrderAddition;
                bool isok = false;
                int responsenum = 1;
                while (!isok)
                {
                    // Polls the server up to 10 times, one second apart: responsenum starts at 1,
                    // grows with each unpaid answer, and the loop stops once it passes 10.
                    await Task.Delay(1000);
                    try
                    {
                        isok = _service.OrderIsPay(model);
                    }
                    catch (Exception)
                    {
                        // A failed call counts the same as an unpaid answer and uses up one of the
                        // attempts.
                        isok = false;
                    }
                    if (!isok)
                    {
                        responsenum++;
                    }
                    if (responsenum > 10)
                    {
                        isok = true;
                    }
                }
                _helper.HideHUD();
                // Reaching this branch means the last allowed poll still found no payment, so the
                // page is popped even though the client reported success.
                if (responsenum > 10)
                {
                    await DisplayAlert(GlobalVariable.prompt, "对不起，您的订单支付失败，请确认您订单和账号信息准确。如有疑问，请与平台工作人员联系。", "确定");
                    PropertiesHelper.PopPage(App.mainPage);
                    return;
                }
                else
                {
                    await DisplayAlert(GlobalVariable.prompt, "支付成功", "确定");
                    // On success the page is popped only when the main navigation stack holds more
                    // than two pages.
                    if (App.mainPage.Navigation.NavigationStack.Count > 2)
                    {
                        PropertiesHelper.PopPage(App.mainPage);
                    }
                    return;
                }
            }
            else
            {
                // canPay stays false on this path; it becomes true again only when OnAppearing
                // runs.
                await DisplayAlert(GlobalVariable.prompt, "对不起，您的订单支付失败，请确认您订单和账号信息准确。如有疑问，请与平台工作人员联系。", "确定");
                return;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            canPay = true;
        }
    }
}
