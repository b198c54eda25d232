/*
 * Shows a page listing the current user's unsettled orders and lets the user pay out, request a
 * chargeback, open a profile or dial a phone number from each row. Each time the page appears, a
 * delayed callback on the main thread runs BindData, which fetches the orders, fills display
 * fields on each item and binds the list. Row buttons and taps read their order data from the
 * tapped control's BindingContext, which holds the BtnValue, HeadImgClick or phone value set
 * during binding. Finishing an order calls the demand service, rebinds the list and then opens the
 * assessment page.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Threading.Tasks;
using System.Linq;

namespace DalvaTo.XamarinForm.Views
{
	public partial class UnsettledPersonnelList : ContentPage
	{
	    /// <summary>
	    /// Services are resolved once in the constructor and shared by every handler on this page.
	    /// </summary>
	    private IOrderCenterService _orderService;
	    private readonly ISysParaService _sysParaService;
	    private IHelperService _helperService;

	    private ICustomerInfoService _customerInfoService;

		public UnsettledPersonnelList ()
		{
			InitializeComponent ();

		    _orderService = DependencyService.Get<IOrderCenterService>();
		    _sysParaService = DependencyService.Get<ISysParaService>();
		    _helperService = DependencyService.Get<IHelperService>();
		    this._customerInfoService = DependencyService.Get<ICustomerInfoService>();
		}

	    /// <summary>
	    /// Runs on the main thread because it sets ItemsSource; any exception is shown as a
	    /// message, not rethrown.
	    /// </summary>
	    private async void BindData()
	    {
	        try
	        {
	            var orderData = _orderService.UnsettledPersonnelResponse(1);
	            // With no orders the page is popped, but execution continues: the loop runs over
	            // nothing and the empty result is still bound.
	            if (!orderData.Any())
	            {
	                PropertiesHelper.PopPage(this);
	            }
	            foreach (var item in orderData)
	            {
	                item.time = item.StartTime.ToString("MM-dd HH:mm");
	                item.HeadImage = PropertiesHelper.GetHeadImage(item.HeadImage, item.Sex);
	                // Each of the four handled record statuses maps to a fixed text; any other
	                // status leaves status as it was.
	                if (item.OrderRecordStatus == EnumDefine.OrderRecordStatu.开始)
	                {
	                    item.status = "正在为您服务";
	                }
	                else if (item.OrderRecordStatus == EnumDefine.OrderRecordStatu.等待)
	                {
	                    item.status = "与您的约唱还未开始";
	                }
	                else if (item.OrderRecordStatus == EnumDefine.OrderRecordStatu.结束)
	                {
	                    item.status = "与您的约唱已结束";
	                }
	                else if (item.OrderRecordStatus == EnumDefine.OrderRecordStatu.退款中)
	                    item.status = "退款申请中";
	                // The main row button is hidden once a refund is in progress or complete.
	                item.BtnValue = new BtnValue()
	                {
	                    OrderId = item.OrderId,
	                    isvisible = !(item.OrderRecordStatus == EnumDefine.OrderRecordStatu.退款中 || item.OrderRecordStatus == EnumDefine.OrderRecordStatu.退款完成),
	                    Price = item.Price,
	                    DatingTime = item.DatingTime,
	                    PayStatus = item.PayStatus
	                };
	                // The chargeback button also needs one of the two listed pay statuses, so a
	                // visible chargeback button implies a visible main button.
	                item.ChargeBackBtn = new BtnValue()
	                {
	                    OrderId = item.OrderId,
	                    isvisible = (item.PayStatus == EnumDefine.OrderPayStatus.已托管 ||
	                                 item.PayStatus == EnumDefine.OrderPayStatus.托管未接收) &&
	                                !(item.OrderRecordStatus == EnumDefine.OrderRecordStatu.退款中 || item.OrderRecordStatus == EnumDefine.OrderRecordStatu.退款完成),
	                    Price = item.Price,
	                    DatingTime = item.DatingTime,
	                    PayStatus = item.PayStatus
	                };
	            }
	            MyOrderListView.ItemsSource = orderData;
	        }
	        catch (Exception ex)
	        {
	            _helperService.ShowMessage(ex.Message);
	        }
	    }


	    async void ButtonBackMoney_OnClicked(object sender, EventArgs e)
	    {
	        var btnValue = ((sender as Button).BindingContext as BtnValue);
	        PropertiesHelper.PushPage(this, new ChargeBackPage(btnValue.OrderId));
	    }

        async void ButtonOver_OnClicked(object sender, EventArgs e)
	    {
	        // Nothing happens unless the user confirms the dialog.
	        var isdelete = await this.DisplayAlert(GlobalVariable.prompt, "您确定要付款吗?", "确定", "取消");
	        if (isdelete)
	        {
                var tbn = (Button)sender;
                var OrderID = ((BtnValue)tbn.BindingContext).OrderId;
                
                var orderEndModel = new DemandOrderEndModel()
                {
                    OrderID = OrderID

                };
              var cusDemSer = DependencyService.Get<ICustomerDemandService>();
               var endResponse= cusDemSer.DemandOrderEnd(orderEndModel);
	            // Rebinds the list before the success dialog so the finished order's new state
	            // shows behind it.
	            BindData();

	            // The appeal deadline is the end time plus MoneyLockTime hours; for example, an
	            // end of 14:00 with a lock time of 24 gives 14:00 on the next day.
	            var endTime = endResponse.EndTime.AddHours(endResponse.MoneyLockTime).ToString("yyyy年MM月dd日 HH时mm分");
	            await this.DisplayAlert(GlobalVariable.prompt, "成功结束,如您对此次订单有疑问，可在退单界面于"+endTime+"前对此订单进行申诉。", "确定");

                // Pushed from the app's main page rather than this page.
                PropertiesHelper.PushPage(App.mainPage, new AssessPage(OrderID));
            }
	    }

	    private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
	    {
	        // A null binding context or one of another type skips the profile lookup.
	        var btnValue = ((sender as Image).BindingContext as HeadImgClick);
	        if (btnValue != null)
	        {
	            var res = this._customerInfoService.ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel()
	            {
	                Uid = btnValue.ResponseUserId
	            });
	            PropertiesHelper.PushPage(this, new Profile_View(res, 0));
	        }
	    }
	    private async void TapPhoneGestureRecognizer_OnTapped(object sender, EventArgs e)
	    {
	        // A null binding context converts to an empty string, so no call is dialled.
	        var btnValue = Convert.ToString((sender as Image).BindingContext);
	        if (!String.IsNullOrEmpty(btnValue))
	        {
	            this._helperService.dialPhone(btnValue);
	        }
	    }

	    protected override void OnAppearing()
        {
            base.OnAppearing();

            // The continuation runs off the UI thread, so the rebind is marshalled back to the
            // main thread after the 500 ms delay.
            Task.Delay(500).ContinueWith(t =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    BindData();
                    Task.Delay(500).ContinueWith(c =>
                    {
                        Device.BeginInvokeOnMainThread(() => { DependencyService.Get<IHelperService>(); });
                    });
                    
                });
            });
        }
	}
}
