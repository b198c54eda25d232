/*
 * Loads and shows three order lists on one page (orders the user organized, orders the user
 * joined, and room orders) and switches which list view is visible. The state field records the
 * chosen tab. OrganizeOrder and JoinOrder set it to 1 or 2 and then call OrderSing, which builds
 * the matching view model, fetches its list, appends a status text to each item's JoinTime and
 * binds the list. RoomOrder sets state 3 and fetches its first page straight from the web API.
 * OnAppearing reruns OrderSing, which has no branch for state 3, so the room list is refreshed
 * only through RoomOrder.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Model.DataModel.DataResult;
using DalvaTo.XamarinForm.Model.WebApiProxy;
using DalvaTo.XamarinForm.UnityModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
namespace DalvaTo.XamarinForm.Views
{
	public partial class OrderCenter : ContentPage
    {
        /// <summary>
        /// Selected tab: 1 for organized orders, 2 for joined orders, 3 for room orders. It starts
        /// at 1, so the first appearance loads organized orders.
        /// </summary>
        int state = 1;
        public OrderCenter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Awaits the reload before calling the base handler. Because this is an async void
        /// override, the caller cannot await it or catch an exception thrown by OrderSing.
        /// </summary>
        protected async override void OnAppearing()
        {
            await OrderSing();
            base.OnAppearing();
        }
        /// <summary>
        /// 订单
        /// </summary>
        /// <returns></returns>
        public async Task OrderSing()
        {
            List<SingOrderForDataResult> list = new List<SingOrderForDataResult>();
            // Each branch creates a fresh view model and makes it the page's BindingContext,
            // replacing whatever the previous tab had bound.
            if (state == 1)
            {
                OrderCenterViewModel_Organize orderCenterViewModel_Organize = new OrderCenterViewModel_Organize();
                BindingContext = orderCenterViewModel_Organize;
                list = orderCenterViewModel_Organize.MyOrder();
                // The list is bound here only when the view has no source yet; it is bound again
                // after the status texts are appended.
                if (OrderListView != null && OrderListView.ItemsSource == null)
                {
                    OrderListView.ItemsSource = list;
                }
                // IsJoin codes 1 to 6 each append a fixed status text to JoinTime. For example,
                // IsJoin 5 turns JoinTime into that time followed by the success text. Any other
                // code leaves JoinTime unchanged.
                foreach (var item in list)
                {
                    if (item.IsJoin == 1)
                    {
                        item.JoinTime += "等赴约";
                    }
                    else if (item.IsJoin == 2)
                    {
                        item.JoinTime += "研究中";
                    }
                    else if (item.IsJoin == 3)
                    {
                        item.JoinTime += "请验证二维码";
                    }
                    else if (item.IsJoin == 4)
                    {
                        item.JoinTime += "赴约失败";
                    }
                    else if (item.IsJoin == 5)
                    {
                        item.JoinTime += "赴约成功";
                    }
                    else if (item.IsJoin == 6)
                    {
                        item.JoinTime += "诚信验证失败";
                    }
                }
                OrderListView.ItemsSource = list;
                // The refresh indicator is cleared only after a half-second pause, so it stays on
                // screen for that long after the list is bound.
                await Task.Delay(500);
                OrderListView.IsRefreshing = false;
            }
            else if (state == 2)
            {
                OrderCenterViewModel_Join orderCenterViewModel_Join = new OrderCenterViewModel_Join();
                BindingContext = orderCenterViewModel_Join;
                list = orderCenterViewModel_Join.MyJoin();
                if (MyJoinListView != null && MyJoinListView.ItemsSource == null)
                {
                    MyJoinListView.ItemsSource = list;
                }
                // Applies the same status mapping as the organized-order branch, this time to the
                // joined list.
                foreach (var item in list)
                {
                    if (item.IsJoin == 1)
                    {
                        item.JoinTime += "等赴约";
                    }
                    else if (item.IsJoin == 2)
                    {
                        item.JoinTime += "研究中";
                    }
                    else if (item.IsJoin == 3)
                    {
                        item.JoinTime += "请验证二维码";
                    }
                    else if (item.IsJoin == 4)
                    {
                        item.JoinTime += "赴约失败";
                    }
                    else if (item.IsJoin == 5)
                    {
                        item.JoinTime += "赴约成功";
                    }
                    else if (item.IsJoin == 6)
                    {
                        item.JoinTime += "诚信验证失败";
                    }
                }
                MyJoinListView.ItemsSource = list;
                await Task.Delay(500);
                MyJoinListView.IsRefreshing = false;
            }

        }
        /// <summary>
        /// 我创建的
        /// </summary>
        public async void OrganizeOrder()
        {
            // The tab value must be set before OrderSing runs, because OrderSing picks its branch
            // from it.
            state = 1;
            if (OrderListView != null)
            {
                OrderListView.IsVisible = true;
            }
            if (MyJoinListView != null)
            {
                MyJoinListView.IsVisible = false;
            }
            if (RoomOrderListView != null)
            {
                RoomOrderListView.IsVisible = false;
            }
            await OrderSing();
            // The message is hidden after every load on this tab, even when the loaded list is
            // empty.
            Msg.IsVisible = false;
        }
        /// <summary>
        /// 参加的
        /// </summary>
        public async void JoinOrder()
        {
            state = 2;
            if (OrderListView != null)
            {
                OrderListView.IsVisible = false;
            }
            if (MyJoinListView != null)
            {
                MyJoinListView.IsVisible = true;
            }
            if (RoomOrderListView != null)
            {
                RoomOrderListView.IsVisible = false;
            }
            await OrderSing();
            Msg.IsVisible = false;

        }
        /// <summary>
        /// Unlike the other tabs, this one bypasses OrderSing and calls the web API directly, using
        /// the current membership's UniqueId.
        /// </summary>
        public async void RoomOrder()
        {
            state = 3;
            OrderCenterViewModel_RoomOrder orderCenterViewModel_RoomOrder = new OrderCenterViewModel_RoomOrder();
            BindingContext = orderCenterViewModel_RoomOrder;
            var user = MembershipOperator.GetMembership();
            // The request is awaited so the UI thread stays free; only the first page, sized
            // by the view model's PageSize, is fetched.
            PageBaseIn<List<RoomOrderForDataResult>> response =
                     await WebApiFactory.GetWebApi().GetRoomOrders(new SingApiOrderCenterSearch
                     {
                         UniqueId = user.UniqueId,
                         Page = 1,
                         Limit = orderCenterViewModel_RoomOrder.PageSize
                     });
            // A null response or a null Row shows the message. A non-null but empty Row binds the
            // empty list and also shows it. A non-empty result leaves the message's visibility as
            // it was.
            if (response != null && response.Row != null)
            {
                if (RoomOrderListView != null && RoomOrderListView.ItemsSource == null)
                {
                    RoomOrderListView.ItemsSource = response.Row;
                }
                if (RoomOrderListView != null)
                {
                    RoomOrderListView.ItemsSource = response.Row;
                }
                if (response.Row.Count == 0)
                {
                    Msg.IsVisible = true;
                }
            }
            else
            {
                Msg.IsVisible = true;
            }
            // Visibility is switched only after the request completes, so the previously shown
            // list stays visible while the request is in progress.
            if (OrderListView != null)
            {
                OrderListView.IsVisible = false;
            }
            if (MyJoinListView != null)
            {
                MyJoinListView.IsVisible = false;
            }
            if (RoomOrderListView != null)
            {
                RoomOrderListView.IsVisible = true;
            }

        }

    }
}
