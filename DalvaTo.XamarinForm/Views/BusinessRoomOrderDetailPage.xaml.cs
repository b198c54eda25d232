/*
 * Shows one business-room order's details, fetching them on a background task each time the page
 * appears and rebinding the page on the main thread. Tapping an addition item opens its payment
 * page, or the login page first if the user is not authenticated.
 */
using System;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class BusinessRoomOrderDetailPage : AppBasePage
	{
		private int _orderID;

		private readonly IBusinessRoomService _businessRoomService;

		/// <summary>
		/// Starts as an empty model so the bindings have a context before the fetch finishes;
		/// BindingData replaces it wholesale.
		/// </summary>
		private BusinessRoomOrderDetailModel BusinessRoomOrderDetailData = new BusinessRoomOrderDetailModel();

		public BusinessRoomOrderDetailPage (int orderID)
		{
			_orderID = orderID;
			_businessRoomService = DependencyService.Get<IBusinessRoomService> ();
			InitializeComponent ();
			BindingContext = BusinessRoomOrderDetailData;
			OrderAddition.ItemsSource = BusinessRoomOrderDetailData.BusinessRoomOrderAddition;
		}

		private void BindingData()
		{
			new Task (() => {
				try
				{
					BusinessRoomOrderDetailData = _businessRoomService.GetBusinessRoomOrderDetail (_orderID);
					// A WaitRefund pay status is shown as None; any other status is kept.
					BusinessRoomOrderDetailData.PayStatus = BusinessRoomOrderDetailData.PayStatus == EnumDefine.OrderPayStatus.WaitRefund
						? EnumDefine.OrderPayStatus.None: BusinessRoomOrderDetailData.PayStatus;
					// UI properties must be set on the main thread, so the rebinding is marshalled
					// there.
					Device.BeginInvokeOnMainThread (() => {
						BindingContext = BusinessRoomOrderDetailData;
						OrderAddition.ItemsSource = BusinessRoomOrderDetailData.BusinessRoomOrderAddition;
					});
				}
				catch(Exception e)
				{
					_helper.ShowMessage(e.Message);
				}
			}).Start();
	
		}

		async void OrderAdditionView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			try
			{
				// The cast uses as, so a non-matching item gives null, and the ID read then throws
				// into the catch alert.
				var businessRoomOrderAdditionModel = e.Item as BusinessRoomOrderAdditionResponseModel;
				var _orderAdditionID = businessRoomOrderAdditionModel.ID;
				if (!AppBasePageWithLogin.IsAuth())
				{
					await DisplayAlert(GlobalVariable.prompt, "请登录", "确认");
					PropertiesHelper.PushPage(this, new Login());
					return;
				}
				PropertiesHelper.PushPage (this, new BusinessRoomAddPayPage (_orderAdditionID));
			}
			catch (Exception ex)
			{
				await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
			}
		}


		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Runs on every appearance, so returning from the payment page fetches the order
			// again.
			BindingData();
		}


	}
}
