/*
 * Shows one business room for a demand and room ID pair, and lets the user pay for it through
 * Alipay. The room is fetched on a background task and its UI updates are marshalled to the main
 * thread. After the payment service raises its finished event, the order center is polled to
 * confirm the payment. The event handler is attached in OnAppearing and detached in OnDisappearing
 * and by the handler itself, and canPay blocks repeated taps.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class BusinessRoomInfoPage : Base.AppBasePage
	{
		private readonly IBusinessRoomService _businessRoomService;
		private readonly IPaymentService _paymentService;

		private int _demandID, _roomID;
		/// <summary>
		/// Starts as an empty object so the binding has a target before the fetch, which assigns a
		/// new instance, so BindingContext must be set again once data arrives.
		/// </summary>
		private BusinessRoomResponseModel roomData = new BusinessRoomResponseModel();

		private bool canPay = true;

		public BusinessRoomInfoPage(int demandID, int roomID)
		{
			this._demandID = demandID;
			this._roomID = roomID;

			this._businessRoomService = DependencyService.Get<IBusinessRoomService>();
			this._paymentService = DependencyService.Get<IPaymentService>();

			this.InitializeComponent();

			this.BindingContext = roomData;
			this.BindData();

			pay.Clicked += Pay_Click;
		}

		private void BindData()
		{
			// Runs the fetch on a thread-pool task so the constructor returns at once; UI changes
			// therefore go through BeginInvokeOnMainThread.
			new Task(() =>
			{
				try
				{
					roomData = _businessRoomService.GetBusinessRoom(new DemandIDandResponseID()
					{
						DemandID = this._demandID,
						ResponseID = this._roomID,
						Type = Model.EnumDefine.FinancialRecordSourceType.BusinessRoom
					});

					Device.BeginInvokeOnMainThread(async () =>
					{
						// A room whose status is anything other than Using triggers an alert, and
						// the page is popped.
						if (roomData.InUse != EnumDefine.PrivateRoomUseStatus.Using)
						{
							await DisplayAlert(GlobalVariable.prompt, "该包房已被预定或使用", "确定");

							PropertiesHelper.PopPage(this);
						}

						BindingContext = roomData;

						// Only the first image path is shown, replacing whatever the image
						// container held.
						if (roomData.path != null && roomData.path.Any())
						{
							this.img.Children.Clear();
							this.img.Children.Add(new Image() { Source = roomData.path.FirstOrDefault(), HorizontalOptions = LayoutOptions.Fill, Aspect = Aspect.AspectFit, WidthRequest = 150, HeightRequest = 80 });
						}

						// The pay button is revealed only after the room data has loaded.
						pay.IsVisible = true;
					});
				}
				catch (Exception ex)
				{
					this._helper.ShowMessage(ex.Message);
				}
			}).Start();
		}

		private async void Pay_Click(object sender, EventArgs e)
		{
			if (canPay == false)
				return;

			try
			{
				// Cleared before the call and restored only if it throws, so a second tap during
				// payment does nothing.
				canPay = false;
				this._paymentService.Alipay(this.roomData.OrderInfo);
			}
			catch (Exception ex)
			{
				canPay = true;
				await this.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
			}
		}

		private async void PaymentService_OnPayFinished(object sender, AlipayResult e)
		{
			// Detaches itself so one payment result is handled once.
			this._paymentService.OnPayFinished -= PaymentService_OnPayFinished;
			// Any status other than the string "9000" skips polling and shows the failure alert.
			if (e.ResultStatus == "9000")
			{
				this._helper.ShowHUD("");

				IOrderCenterService _service = DependencyService.Get<IOrderCenterService>();

				var model = new OrderPayNoModel();
				model.DemandID = _demandID;
				model.ResponseID = _roomID;
				model.OrderNo = this.roomData.PayNo;
				model.OrderType = EnumDefine.FinancialRecordSourceType.BusinessRoom;
				var isPay = false;
				int responsenum = 1;
				// Polls once a second until the server reports the order paid. responsenum starts
				// at 1 and is bumped after each call, so the tenth check makes it 11 and ends the
				// loop; isPay still false then means all ten checks failed.
				while (isPay == false)
				{
					await Task.Delay(1000);
					isPay = _service.OrderIsPay(model);
					responsenum += 1;
					if (isPay == false && responsenum > 10)
						break;
				}
				this._helper.HideHUD();
				if (isPay == false)
				{
					await this.DisplayAlert(GlobalVariable.prompt, "对不起，您的订单支付失败，请确认您订单和账号信息准确。如有疑问，请与平台工作人员联系。", "确定");
					PropertiesHelper.PopPage(App.mainPage);
				}
				else
				{
					await this.DisplayAlert(GlobalVariable.prompt, "支付成功，请等待商家确认您的订单。", "确定");
					// Pops only when the stack holds more than two pages.
					if (App.mainPage.Navigation.NavigationStack.Count > 2)
						PropertiesHelper.PopPage(App.mainPage);
				}
			}
			else
			{
				await this.DisplayAlert(GlobalVariable.prompt, "对不起，您的订单支付失败，请确认您订单和账号信息准确。如有疑问，请与平台工作人员联系。", "确定");
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			canPay = true;
			// Removing before adding keeps repeated appearances from subscribing the handler
			// twice.
			this._paymentService.OnPayFinished -= PaymentService_OnPayFinished;
			this._paymentService.OnPayFinished += PaymentService_OnPayFinished;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			this._paymentService.OnPayFinished -= PaymentService_OnPayFinished;
		}
	}
}
