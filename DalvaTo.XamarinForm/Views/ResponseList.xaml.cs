/*
 * Shows a paged list of responses from IDemandResponseService, with taps that open a chat or a
 * user profile and a button that cancels a response. The constructor waits 500 ms, then on the
 * main thread resolves the service, binds an ObservableCollection to ResponseListView, picks a
 * token, loads page 1 and starts a one-second timer that updates each item's elapsed time.
 * LodaData appends the page named by _pageIndex and clears the list first when that page is 1.
 * Reaching the last visible item advances the page, while pull-to-refresh and a successful cancel
 * go back to page 1.
 */
#pragma warning disable 1591

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views {
	
	
	/// <summary>
	/// Class ResponseList.
	/// </summary>
	public partial class ResponseList : global::Xamarin.Forms.ContentPage {
		
		/// <summary>
		/// Null until the delayed setup runs, like the collection below; LodaData and the handlers
		/// use both without checks.
		/// </summary>
		public DalvaTo.XamarinForm.Services.IDemandResponseService _service;
		private System.Collections.ObjectModel.ObservableCollection<ResponseListViewModel> responseListViewModels;
		/// <summary>
		/// Reused for every load; LodaData replaces only its Page before each service call.
		/// </summary>
		public DalvaTo.XamarinForm.Model.DeleteDemandRequestModel model = new DalvaTo.XamarinForm.Model.DeleteDemandRequestModel();
		/// <summary>
		/// One-based page number, sent as PageNum.
		/// </summary>
		public int _pageIndex;
		private string token;
		/// <summary>
		/// Starts true, so pull-to-refresh does nothing until a paging load has finished and
		/// cleared it.
		/// </summary>
		private bool IsRefresh= true;

        public ResponseList()
		{


			InitializeComponent();

		    // Setup is deferred and then marshalled to the main thread because the collection is
		    // bound to the list view.
		    Task.Delay(500).ContinueWith(t =>
		    {
		        Device.BeginInvokeOnMainThread(() =>
		        {
                    _service = DependencyService.Get<DalvaTo.XamarinForm.Services.IDemandResponseService>();
		            responseListViewModels = new ObservableCollection<ResponseListViewModel>();
		            ResponseListView.ItemsSource = responseListViewModels;

		            // Token order is App.Token, then the stored local user's token, with a null
		            // user token becoming an empty string; without a local user it keeps
		            // App.Token's value.
		            token=App.Token;
		            if (string.IsNullOrEmpty(token))
		            {
		                var lcuser = DependencyService.Get<IlocalService>().GetLocalUser();
		                if (lcuser != null)
		                {
		                    token = lcuser.Token ?? "";
		                }
		            }

		            _pageIndex = 1;
		            LodaData(); ;


		            // Each tick sets DatingTimeCount to now minus ResponseTime, so a response at
		            // 10:00:00 shows 00:05:30 at 10:05:30.
		            Device.StartTimer(new TimeSpan(0, 0, 0, 1),//Interval of the timer  
		                () =>
		                {
		                    foreach (var item in responseListViewModels)
		                    {
		                        item.DatingTimeCount = DateTime.Now.Subtract(item.ResponseTime);
		                    }

		                    return true; //return true to repeat counting, false to stop timer  
		                });


		            Task.Delay(1000).ContinueWith(c =>
		            {
		                Device.BeginInvokeOnMainThread(() =>
		                {
                            var helperService = DependencyService.Get<DalvaTo.XamarinForm.Services.IHelperService>();
		                });
		            });
		        });
		        
		        
		    });

		    
        }

        void ListView_OnRefreshing(object sender, EventArgs e)
		{
		    // Reloads only when IsRefresh is false. That is first set by the paging handler, so a
		    // pull before any paging only ends the refresh indicator.
		    if (!IsRefresh)
		    {
		        // A refresh reloads only when at least 5 rows are shown.
		        if (responseListViewModels.Count >= 5)
		        {
		            _pageIndex = 1;
		            this.LodaData();
		        }
		    }
		    ResponseListView.EndRefresh();
		}

        void ListView_OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {

            // Pages forward only when at least 5 rows are shown, fewer than JStatuClass.Total are
            // loaded and the appearing item is the last row. With 20 rows and a Total of 45, page
            // 2 loads when row 20 appears, page 3 at row 40, and nothing more once 45 are loaded.
            if (responseListViewModels.Count >= 5 && responseListViewModels.Count < DalvaTo.XamarinForm.Model.JStatuClass.Total && responseListViewModels.Last().Equals(e.Item))
            {
                // IsRefresh is true for this whole block, so if the Refreshing handler runs now it
                // makes no reload.
                IsRefresh = true;
                ResponseListView.BeginRefresh();
                _pageIndex++;
                // LodaData contains no await, so it runs to completion before EndRefresh.
                this.LodaData();

                ResponseListView.EndRefresh();
                IsRefresh = false;
            }
        }

        /// <summary>
        /// Builds a request of 20 rows for _pageIndex. A null or empty result on any page, or any
        /// exception, pops this page.
        /// </summary>
        async void LodaData()
        {

            try
            {
                if (_pageIndex == 1)
                {
                    responseListViewModels.Clear();
                }
                model.Page = new DalvaTo.XamarinForm.Model.PageModel { PageNum = _pageIndex, PageSize = 20 };
                var response = _service.ResponseListByUid(model);
                if (response == null || response.Count == 0)
                {
                    PropertiesHelper.PopPage(this);
                    return;
                }
                foreach (var responseListViewModel in response.Select(ResponseListViewModels).ToList())
                {
                    // Dates on today's date show "今天" plus HH:mm. Other dates show month, "月",
                    // day, "日" and HH:mm, so the 7th of month 3 at 14:05 gives "3月7日14:05".
                    if (responseListViewModel.DatingTime.Date == DateTime.Now.Date)
                    {
                        responseListViewModel.PageShowDatingTime = "今天" + responseListViewModel.DatingTime.ToString("HH:mm");
                    }
                    else
                    {
                        responseListViewModel.PageShowDatingTime = responseListViewModel.DatingTime.Month + "月" + responseListViewModel.DatingTime.Day + "日" + responseListViewModel.DatingTime.ToString("HH:mm");
                    }
                    responseListViewModels.Add(responseListViewModel);
                }

            }
            catch (Exception ex)
            {
                PropertiesHelper.PopPage(this);

            }

        }


        /// <summary>
        /// Maps one service row to a list item. The chat parameters carry the token held at mapping
        /// time, and HeadModel feeds the profile tap.
        /// </summary>
        private ResponseListViewModel ResponseListViewModels(DalvaTo.XamarinForm.Model.ResponseListModel model)
        {
            return new ResponseListViewModel
            {
                HeadImagePath = model.HeadImagePath,
                Address = model.DatingAddress,
                DatingTime = model.DatingTime,
                NickName = model.NickName,
                Price = model.Price,
                ResponseId = model.ResponseId,
                ResponseTime = model.ResponseTime,
                UserId = model.UserId,
                DemandId = model.DemandId,
                TChatingPara = new ChatingPara
                {
                    UserId = model.UserId,
                    NickName=model.NickName,
                    DemandId = model.DemandId,
                    Token = token
                },
                HeadModel = new HeadClickModel
                {
                    DemandId = model.DemandId,
                    DemandUserId = model.UserId,
                    HeadPath = model.HeadImagePath
                }
            };
        }

	    #region 点击事件

        /// <summary>
        /// Returns silently unless the sender is an Image bound to ChatingPara, and opens a chat
        /// only for a positive UserId, pushed on App.mainPage.
        /// </summary>
        private void Chating_Click_Tapped(object sender, EventArgs args)
        {
            var image = sender as Image;
            if (image == null)
                return;
            var chatingPara = image.BindingContext as ChatingPara;
            if (chatingPara == null)
                return;

            if (chatingPara.UserId > 0)
            {
                PropertiesHelper.PushPage(App.mainPage, new Views.Chating(chatingPara.Token, chatingPara.UserId, chatingPara.NickName, chatingPara.DemandId));
            }
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            if (await this.DisplayAlert(GlobalVariable.prompt, "确定取消?", "确定", "取消"))
            {
                // The button's binding context text is parsed as an integer and sent as
                // ResponseId; Int32.Parse throws if that text isn't an integer.
                var demandId = Int32.Parse(((Button)sender).BindingContext.ToString());
                var getService = DependencyService.Get<DalvaTo.XamarinForm.Services.IDemandResponseService>();
                var deleteResponse = new DalvaTo.XamarinForm.Model.DeleteDemandRequestModel();

                deleteResponse.ResponseId = demandId;

                // Result is the delete's outcome, a plain bool. On success the list reloads from page
                // 1 so the cancelled row disappears.
                if (getService.DeleteResponse(deleteResponse).Result)
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "取消成功!", "确定");
                    _pageIndex = 1;
                    LodaData();
                }
                else
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "取消失败!", "确定");
                }
            }
        }


        /// <summary>
        /// Like the image tap, but the sender is cast to Button, which throws for any other sender
        /// type.
        /// </summary>
        private async void Chat_Click(object sender, EventArgs e)
        {
            var image = ((Button)sender).BindingContext as ChatingPara;
            if (image == null)
                return;

            if (image.UserId > 0)
            {
                PropertiesHelper.PushPage(App.mainPage, new Views.Chating(image.Token, image.UserId, image.NickName, image.DemandId));
            }


        }
		/// <summary>
		/// Opens the response owner's profile, pushed on this page rather than on App.mainPage.
		/// </summary>
		private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
		{
		    var image = sender as Image;
		    if (image == null)
                return;
            var demand=image.BindingContext as HeadClickModel;
		    if (demand == null)
                return;

            PropertiesHelper.PushPage(this,new Profile_DemandUser(demand.DemandId, demand.DemandUserId));
		}
        #endregion
	}
}
#pragma warning restore 1591
