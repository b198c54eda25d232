/*
 * Shows one business's details and its room list, fetching the data off the UI thread each time
 * the page appears. The constructor binds an empty model so the view has a context right away.
 * OnAppearing schedules BindingData, which calls the service on a worker task and then replaces
 * the binding context, room list and header image on the main thread. Tapping a room requires
 * login before it opens that room's page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Base;
using Newtonsoft.Json;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System.Linq;

namespace DalvaTo.XamarinForm.Views
{
    public partial class BusinessInfoPage : AppBasePage
    {
        int _businessInfoID;

        readonly IBusinessDetailsService _businessDetailsService;

        /// <summary>
        /// 服务器model
        /// </summary>
        BusinessDetailsReturnModel BusinessDetailsData = new BusinessDetailsReturnModel();

        /// <summary>
        /// Gets the service through DependencyService, so an implementation must be registered for
        /// the current platform.
        /// </summary>
        public BusinessInfoPage(int _businessInfoID)
        {
            this._businessInfoID = _businessInfoID;
            _businessDetailsService = DependencyService.Get<IBusinessDetailsService>();
            InitializeComponent();

            BindingContext = BusinessDetailsData;
            // The rooms list of the empty model is bound here, and BindingData later replaces it
            // with the fetched list.
            RoomsListView.ItemsSource/*数据源*/ = BusinessDetailsData.rooms;
        }

        /// <summary>
        /// 加载
        /// </summary>
        void BindingData()
        {
            // The service call is synchronous, so it runs on its own started Task to keep the UI
            // thread free.
            new Task(() =>
            {
                try
                {
                    BusinessDetailsData = _businessDetailsService.GetBusinessDetails(new BusinessDetailsModel() { businessID = _businessInfoID });
                    // Binding and layout changes are marshalled back to the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindingContext = BusinessDetailsData;
                        RoomsListView.ItemsSource = BusinessDetailsData.rooms;
                        // Only the first path is shown. A null or empty path list leaves the
                        // current img children unchanged.
                        if (BusinessDetailsData.path != null && BusinessDetailsData.path.Any())
                        {
                            img.Children.Clear();
                            img.Children.Add(new Image()
                            {
                                Source = BusinessDetailsData.path.FirstOrDefault(),
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                HeightRequest = 200,
                                Aspect = Aspect.AspectFill
                            });
                        }
                    });
                }
                catch (Exception ex)
                {
                    // A failed fetch shows the exception message and leaves the earlier model
                    // bound.
                    _helper.ShowMessage(ex.Message);
                }
            }).Start();
        }

        /// <summary>
        /// 房间列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void RoomsListListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                var item = e.Item as BusinessRoomResponseModel;
                int _roomInfoID = item.ID;
                // A user who is not logged in gets a prompt and the Login page instead of the room
                // page.
                if (!AppBasePageWithLogin.IsAuth())
                {
                   await DisplayAlert(GlobalVariable.prompt,"请登录", "确认");
                    PropertiesHelper.PushPage(this,new Login());
                    return;
                }

                // The room page receives the business's DemandID together with the tapped room's
                // ID.
                PropertiesHelper.PushPage(this,new BusinessRoomInfoPage(BusinessDetailsData.DemandID, _roomInfoID));
            }
            catch (Exception ex)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            //在工作线程绑定数据
            Task.Delay(1).ContinueWith(t =>
            {
                //返回界面线程修改ui
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Only errors from starting the task land here. Fetch errors are handled
                        // inside BindingData.
                        BindingData();
                    }
                    catch (Exception)
                    {

                    }
                });
            });
        }
    }
}
