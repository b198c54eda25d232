/*
 * Shows the refund terms for one order and lets the user either refund it or open an appeal page.
 * The constructor resolves the services and builds the XAML before asking the charge-back service
 * for the order's state, so the text and button exist when they are set. Failures while loading or
 * in the button handlers are reported through the helper service instead of being thrown.
 */
using System;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class ChargeBackPage : ContentPage
	{
	    private readonly IOrderCenterService _orderService;
        private readonly IChargeBackService _chargeBackService;
	    private int _orderId;
	    private IHelperService _helperService;
	    public ChargeBackPage(int orderId)
	    {
	        _orderService = DependencyService.Get<IOrderCenterService>();
            _chargeBackService = DependencyService.Get<IChargeBackService>();
            _helperService = DependencyService.Get<IHelperService>();
	        _orderId = orderId;
            InitializeComponent ();
	        InitValue(orderId);
	    }

	    private void InitValue(int orderId)
	    {
	        try
	        {
	            var model = _chargeBackService.GetBusinessRoom(new ChargeBackInfoRequestModel() {OrderId = orderId});
	            // A refund is offered only when the order is unpaid and not in offline settlement.
	            // Every other state hides the refund button and shows the cannot-refund text.
	            if ((model.PayStatus == EnumDefine.OrderPayStatus.NotPay && model.OrderRecordStatus != EnumDefine.OrderRecordStatu.OffineSetttleInProgress))
	            {
	                if (model.Amount == decimal.Zero)
	                {
	                    this.text.Text = "当前订单允许用户全额退款";
	                }
	                else
	                {
                        //结算金额为整数或保留2为
                        decimal amount = (int)(model.Amount*100)/100m;
                        // Rounds the fee up to whole cents: for 12.345, the product 1234.5
                        // truncates to 1234, giving 12.34, and the leftover 0.5 adds 0.01 for
                        // 12.35. An amount too large for int makes the cast throw
                        // OverflowException, which the catch below reports.
                        if (model.Amount*100%1 > 0) amount = amount + 0.01m;
                        this.text.Text =
	                        $"若要退单，您的订单将扣取{amount}元费用，如有疑问，请进行申诉";
	                }

	            }
	            else
	            {
	                this.ChargeBack.IsVisible = false;
                    this.text.Text = "当前订单无法退单，如有疑问请申诉。";
	            }
	        }
	        catch (Exception ex)
	        {
	            _helperService.ShowMessage(ex.Message);
	        }
	    }

	    private async void ChargeBack_OnClicked(object sender, EventArgs e)
	    {
	        try
	        {
	            if (await DisplayAlert(GlobalVariable.prompt, "确定退款?", "确定", "取消"))
	            {
                    // The refund is sent as an automatic charge-back with IsApply false and an
                    // empty description, and the service's Msg is shown to the user as it is.
                    var chargeBackOrderModel = _orderService.ChargeBackOrder(new ChargeBackOrderRequestModel
                    {
                        ChargeBackType = EnumDefine.ChargeBackType.AutoChargeBack,
                        OrderId = _orderId,
                        IsApply = false,
                        Description = ""
                    });
                    await DisplayAlert(GlobalVariable.prompt, chargeBackOrderModel.Msg, "确定");
                }
                // The page closes whether the user confirmed or cancelled, but not when the
                // request throws.
                PropertiesHelper.PopPage(this);
            }
            catch (Exception ex )
            {
                _helperService.ShowMessage(ex.Message);
            }           
            
	    }

	    private async void ChargeBackApply_OnClicked(object sender, EventArgs e)
	    {
	        try
	        {
	            // The appeal page receives the same automatic charge-back type and this page's
	            // order id.
	            PropertiesHelper.PushPage(this, new ApplyChargeBackPage(EnumDefine.ChargeBackType.AutoChargeBack, _orderId));
            }
	        catch (Exception ex)
	        {
	            _helperService.ShowMessage(ex.Message);
            }

        }

	    protected override void OnAppearing()
	    {
	        base.OnAppearing();
	    }
	}
}
