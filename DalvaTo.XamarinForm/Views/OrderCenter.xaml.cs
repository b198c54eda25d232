/*
 * Code-behind for an order page with three tabs: orders the user organized, orders they joined,
 * and room orders. Each tab has its own list view, and each list's view model comes from that
 * list's BindingContext. Tab clicks, pull-to-refresh, page reappearance and deletions all go
 * through LoadData. LoadData highlights the chosen tab, shows only its list and asks that list's
 * view model to fetch data using the shared request model. Row buttons open detail, charge-back or
 * rating pages, passing on values taken from the button's binding context.
 */
using System;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
	public partial class OrderCenter:ContentPage
	{
		public IOrderCenterService _service;
		private OrderCenterViewModel_Organize _organizeModel;
		private OrderCenterViewModel_Join _myJoinModel;
		private OrderCenterViewModel_RoomOrder _roomOrderModel;
		public MyOrderCenterRequestModel model = new MyOrderCenterRequestModel ();
		public OrderCenter()
		{
			
			load ();
		}

		/// <summary>
		/// Sets currentPageType to BusinessRoom so that OnAppearing opens the room order tab. The
		/// tab colours and list visibility set here are replaced when LoadData runs.
		/// </summary>
		public OrderCenter (int Num) {
			load ();
			currentPageType = OrderCenterOrderType.BusinessRoom;
			myOrganize.BackgroundColor = Color.White;
			myJoin.BackgroundColor = Color.White;
			roomOrder.BackgroundColor = Color.FromHex ("#ebebeb");
			OrderListView.IsVisible = false;
			MyJoinListView.IsVisible = false;
			RoomOrderListView.IsVisible = true;
		}

		/// <summary>
		/// InitializeComponent must run before the list views' BindingContext is read. All three
		/// view models report to the same Model_OnDataLoaded handler.
		/// </summary>
		public void load(){
			_service = DependencyService.Get<IOrderCenterService>();
			InitializeComponent();

			_organizeModel = (OrderCenterViewModel_Organize)OrderListView.BindingContext;
			_organizeModel.OnDataLoaded +=Model_OnDataLoaded;
			OrderListView.ItemAppearing += _organizeModel.ListView_ItemAppearing;

			_myJoinModel = (OrderCenterViewModel_Join)MyJoinListView.BindingContext;
			_myJoinModel.OnDataLoaded +=Model_OnDataLoaded;
			MyJoinListView.ItemAppearing += _myJoinModel.ListView_ItemAppearing;

			_roomOrderModel = (OrderCenterViewModel_RoomOrder)RoomOrderListView.BindingContext;
			_roomOrderModel.OnDataLoaded += Model_OnDataLoaded;
			RoomOrderListView.ItemAppearing += _roomOrderModel.ListView_ItemAppearing;

			myOrganize.Clicked += MyOrganizeClicked;
			myJoin.Clicked +=MyJoinClicked;
			roomOrder.Clicked += RoomOrderClicked;

		}

		/// <summary>
		/// Shows Msg only when a view model reports zero through the event; any other value hides
		/// it.
		/// </summary>
		private void Model_OnDataLoaded (object sender, int e)
		{
			if (e==0) {
				Msg.IsVisible = true;
			} else {
				Msg.IsVisible = false;
			}
		}


		/// <summary>
		/// Reloads the current tab, then ends the refresh indicator on all three lists rather than
		/// working out which one started it.
		/// </summary>
		private void OrderListView_Refreshing (object sender, EventArgs e)
		{
			LoadData (this.model.OrderType);
			OrderListView.EndRefresh ();
			MyJoinListView.EndRefresh ();
			RoomOrderListView.EndRefresh ();
		}

		private void MyOrganizeClicked( object sender,EventArgs e){
			LoadData (OrderCenterOrderType.Organize);
		}

		private void MyJoinClicked( object sender,EventArgs e){
			LoadData (OrderCenterOrderType.Join);
		}

		private void RoomOrderClicked( object sender,EventArgs e){
			LoadData (OrderCenterOrderType.BusinessRoom);
		}

		/// <summary>
		/// Not set by the parameterless constructor, so the first OnAppearing loads the enum's
		/// default value. LoadData sends that value to the room order branch unless it equals
		/// Organize or Join.
		/// </summary>
		private OrderCenterOrderType currentPageType;
		/// <summary>
		/// Every call resets paging to page 1 with 100 items. Reopening a tab therefore always
		/// starts again from the first page. The selected tab is shaded #ebebeb, and the other tabs
		/// are set to white. Any type other than Organize or Join is handled as BusinessRoom.
		/// </summary>
		void LoadData(OrderCenterOrderType type)
		{
			Msg.IsVisible = false;
			this.model.OrderType = type;
			model.Page=new PageModel {
				PageNum =1,
				PageSize =100
			};
			if (type == OrderCenterOrderType.Organize) {
				myOrganize.BackgroundColor = Color.FromHex ("#ebebeb");
				myJoin.BackgroundColor = Color.White;
				roomOrder.BackgroundColor = Color.White;
				currentPageType = OrderCenterOrderType.Organize;
				OrderListView.IsVisible = true;
				MyJoinListView.IsVisible = false;
				RoomOrderListView.IsVisible = false;
				_organizeModel.RetrieveData(model);
			}
			else if (type == OrderCenterOrderType.Join){
				myOrganize.BackgroundColor = Color.White;
				myJoin.BackgroundColor = Color.FromHex ("#ebebeb");
				roomOrder.BackgroundColor = Color.White;
				currentPageType = OrderCenterOrderType.Join;
				OrderListView.IsVisible = false;
				MyJoinListView.IsVisible = true;
				RoomOrderListView.IsVisible = false;
				_myJoinModel.RetrieveData(model);
			}else {
				myOrganize.BackgroundColor = Color.White;
				myJoin.BackgroundColor = Color.White;
				roomOrder.BackgroundColor = Color.FromHex ("#ebebeb");
				currentPageType = OrderCenterOrderType.BusinessRoom;
				OrderListView.IsVisible = false;
				MyJoinListView.IsVisible = false;
				RoomOrderListView.IsVisible = true;
				_roomOrderModel.RetrieveData(model);
			}
		}
		private async void BusinessRoomOrderDetailed_OnClicked(object sender, EventArgs e)
		{
			// The button's BindingContext must be a boxed int, otherwise this cast throws.
			int id = (int)((Button)sender).BindingContext;
			PropertiesHelper.PushPage(this, new BusinessRoomOrderDetailPage(id));
		}
		private async void ButtonDetailed_OnClicked(object sender, EventArgs e)
		{
			int id =(int)((Button)sender).BindingContext;
			PropertiesHelper.PushPage(this,new MyOrders(id,model.OrderType));
		}

		private async void ButtonDelete_OnClicked(object sender, EventArgs e)
		{
			// The delete only goes ahead after the user confirms.
			bool isSure = await DisplayAlert(GlobalVariable.prompt,"确定删除?","确定","取消");
			if (isSure) {
				Button R = (Button)sender;
				var Model = new DeleteOrderModel ();
				var id = (DeleteBtnModel)R.BindingContext;
				Model.ID = id.DemandId;
				Model.Type = this.model.OrderType;
				// The list is reloaded after both success and failure, so rows on screen match the
				// server's state either way.
				if (_service.OrderCenterDelete (Model)) {
					await DisplayAlert (GlobalVariable.prompt, "删除成功", "确定");
					LoadData (this.model.OrderType);
				} else {
					await DisplayAlert (GlobalVariable.prompt, "删除失败,该订单已付款", "确定");
					LoadData (this.model.OrderType);
				}
			}

		}

		private async void ButtonChargeBack_OnClicked(object sender, EventArgs e)
		{
			var id =((DeleteBtnModel)((Button)sender).BindingContext);
			PropertiesHelper.PushPage(this,new ApplyChargeBackPage(ChargeBackType.OrderCenter,id.DemandId));
		}

		private async void ButtonRating_OnClicked(object sender,EventArgs e){

			// The BindingContext must be an IsRatingModel; its OrderId picks the order to rate.
			var IsRatingModel = (IsRatingModel)((Button)sender).BindingContext;
			PropertiesHelper.PushPage(this,new AssessPage(IsRatingModel.OrderId));
	
		}

		/// <summary>
		/// The current tab is reloaded every time the page appears, including on return from a page
		/// pushed from here.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			this.LoadData (currentPageType);
		}
	}
}
