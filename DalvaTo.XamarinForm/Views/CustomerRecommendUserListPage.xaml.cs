/*
 * Shows recommended users near the shared map's center and lets the user narrow the list with
 * three tap menus: area, price and sort order. Every filter change, and every LoadData call,
 * builds a fresh request from the page's filter fields and hands it to the view model taken from
 * the list's XAML binding context. The view model loads the data and reports the item count back,
 * which toggles the empty-data message. The price and sort menus share one panel, OrderStack, and
 * _selectType records which menu filled it so a tapped option is filed under the right filter. The
 * area menu cascades through three columns, each level loaded from the user info service by parent
 * ID, and while either panel is open a tap on any menu header or list item only closes it.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Connectivity;

namespace DalvaTo.XamarinForm.Views
{
    public partial class CustomerRecommendUserListPage : ContentView
    {
        /// <summary>
        /// Turns the OrderType enum into name/value models for the price and sort menus.
        /// </summary>
        private readonly IEnumToModel _enumToModelService;
        private readonly ISysAreaService _sysAreaService;
        private readonly ICustomerRecommendUserService _customerRecommendUserService;
        /// <summary>
        /// Supplies the area hierarchy through GetAreaByPID for the three area columns.
        /// </summary>
        private readonly IUserInfoService _userInfoService;
        public ObservableCollection<CustomerRecommendUserResponseModel> DataList
         = new ObservableCollection<CustomerRecommendUserResponseModel>();
        private bool firstIn = true;
        /// <summary>
        /// Services are resolved before InitializeComponent, but the view model is read only after
        /// it, because the list's BindingContext comes from the XAML that InitializeComponent
        /// loads; reading it earlier would leave nothing to hook.
        /// </summary>
        public CustomerRecommendUserListPage()
        {
            _enumToModelService = DependencyService.Get<IEnumToModel>();
            _customerRecommendUserService = DependencyService.Get<ICustomerRecommendUserService>();
            _userInfoService = DependencyService.Get<IUserInfoService>();
            InitializeComponent();
            BindEvent();
            //取得名為Model的所有事件,並掛勾事件處理常式,資料載入完成時將顯示是否有資料
            _viewModel = (CustomerRecommendUserListPageViewModel)CustomerRecommendUserListView.BindingContext;
            _viewModel.OnDataLoaded += Model_OnDataLoaded;
            // ItemAppearing is forwarded straight to the view model, so whatever happens as rows
            // scroll into view is handled there rather than in this page.
            CustomerRecommendUserListView.ItemAppearing += _viewModel.ListView_ItemAppearing;

        }

        /// <summary>
        /// Sent as PageNum in every request; nothing in this class assigns it, so here it stays at
        /// its default of 0.
        /// </summary>
        private int _pageIndex;
        /// <summary>
        /// Holds the active price and sort choices together. Integer division of an OrderType's
        /// value by 10 gives its group: 0 for sort, and 1 or 2 for price. Select_Click keeps at
        /// most one entry per group. The field is null until the first price or sort pick, so
        /// requests carry null until then.
        /// </summary>
        private List<OrderType> _orderType;
        /// <summary>
        /// Starts as an empty SysAreaModel, which is also what the "全部" area option resets it to; a
        /// concrete pick stores the area's DateID as ID, along with its name.
        /// </summary>
        private SysAreaModel _area = new SysAreaModel();
        /// <summary>
        /// Set when a menu opens and read by Select_Click and AllSelect_Click to decide which
        /// filter a tapped option changes, since the price and sort menus share OrderStack.
        /// </summary>
        private SelectType _selectType;
        private CustomerRecommendUserListPageViewModel _viewModel;
        /// <summary>
        /// Requests data with the current filters as they stand.
        /// </summary>
        public void LoadData()
        {
            _viewModel.RetrieveData(CustomerRecommendUserRequestModel());

        }


        /// <summary>
        /// e is the number of items loaded: 0 shows the msg element, and any other count hides it.
        /// </summary>
        void Model_OnDataLoaded(object sender, int e)
        {
            if (e == 0)
            {
                msg.IsVisible = true;
            }
            else
            {
                msg.IsVisible = false;
            }
        }

        /// <summary>
        /// Latitude and longitude are read from App.map's center at the moment of the call, so the
        /// same filters can produce a different request after the map has moved; the page size is
        /// fixed at 20.
        /// </summary>
        private CustomerRecommendUserRequestModel CustomerRecommendUserRequestModel()
        {
            return new CustomerRecommendUserRequestModel
            {
                Latitude = App.map.Center.Latitude,
                Longitude = App.map.Center.Longitude,
                Page = new PageModel
                {
                    PageNum = _pageIndex,
                    PageSize = 20
                },
                OrderType = _orderType,
                Area = _area
            };
        }

        /// <summary>
        /// Each tap handler ignores its CommandParameter and simply calls the matching menu method.
        /// </summary>
        private void BindEvent()
        {
            OrderAreaLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { AreaSelect_Click(); }),
                CommandParameter = OrderAreaLabel
            });
            OrderPriceLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { PriceSelect_Click(); }),
                CommandParameter = OrderPriceLabel
            });
            OrderLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { OrderSelect_Click(); }),
                CommandParameter = OrderLabel
            });
        }

        /// <summary>
        /// Applies one menu pick to the filter chosen by _selectType, then closes both panels and
        /// requests data again. For price and sort it replaces any existing entry of the same
        /// group. For example, with _orderType holding 3 and 12, a price pick of 21 removes 12 (12
        /// / 10 = 1) and appends 21, leaving 3 and 21.
        /// </summary>
        private void Select_Click(EnumModel orderType)
        {
            if (_selectType == SelectType.Area)
            {
                _area = new SysAreaModel
                {
                    ID = orderType.Value,
                    Name = orderType.Name
                };
                OrderAreaLabel.Text = orderType.Name;
            }
            if (_selectType == SelectType.Price)
            {
                if (_orderType != null && _orderType.Any())
                {
                    foreach (var order in _orderType)
                    {
                        // Convert.ToInt32 gives the enum's underlying integer. The break right
                        // after Remove ends the loop before the changed list is enumerated again,
                        // which would otherwise throw.
                        if (Convert.ToInt32(order) / 10 == 1 || Convert.ToInt32(order) / 10 == 2)
                        {
                            _orderType.Remove(order);
                            break;
                        }
                    }
                    _orderType.Add((OrderType)orderType.Value);
                }
                else
                {
                    // A null or empty list is replaced by a new one, so the first pick in either
                    // group starts the list.
                    _orderType = new List<OrderType>();
                    _orderType.Add((OrderType)orderType.Value);
                }

                OrderPriceLabel.Text = orderType.Name;
            }
            if (_selectType == SelectType.Order)
            {
                if (_orderType != null && _orderType.Any())
                {
                    foreach (var order in _orderType)
                    {
                        if (Convert.ToInt32(order) / 10 == 0)
                        {
                            _orderType.Remove(order);
                            break;
                        }
                    }
                    _orderType.Add((OrderType)orderType.Value);
                }
                else
                {
                    _orderType = new List<OrderType>();
                    _orderType.Add((OrderType)orderType.Value);
                }

                OrderLabel.Text = orderType.Name;
            }
            // Both panels are hidden whichever menu was used, so there is no need to check which
            // one was open.
            OrderStack.IsVisible = false;
            AreaOrderStack.IsVisible = false;
            _viewModel.RetrieveData(CustomerRecommendUserRequestModel());
        }


        /// <summary>
        /// Handles the "全部" option. For area it resets the filter to an empty model; for price it
        /// drops only the price entry and keeps any sort entry. The sort menu offers no such
        /// option, so SelectType.Order has no branch here.
        /// </summary>
        private void AllSelect_Click()
        {
            if (_selectType == SelectType.Area)
            {
                _area = new SysAreaModel();
                OrderAreaLabel.Text = "全部";
            }
            if (_selectType == SelectType.Price)
            {
                if (_orderType != null && _orderType.Any())
                {
                    foreach (var order in _orderType)
                    {
                        if (Convert.ToInt32(order) / 10 == 1 || Convert.ToInt32(order) / 10 == 2)
                        {
                            _orderType.Remove(order);
                            break;
                        }
                    }
                }
                else
                {
                    // With no list yet, an empty one is created, so the request then carries an
                    // empty list rather than null.
                    _orderType = new List<OrderType>();
                }

                OrderPriceLabel.Text = "全部";
            }
            OrderStack.IsVisible = false;
            AreaOrderStack.IsVisible = false;
            _viewModel.RetrieveData(CustomerRecommendUserRequestModel());
        }

        /// <summary>
        /// Works as a toggle: if either panel is open, the tap only closes it and returns, so a
        /// second tap on a header dismisses the menu instead of rebuilding it.
        /// </summary>
        private void PriceSelect_Click()
        {

            if (OrderStack.IsVisible)
            {
                OrderStack.IsVisible = false;
                return;
            }
            if (AreaOrderStack.IsVisible)
            {
                AreaOrderStack.IsVisible = false;
                return;
            }
            OrderStack.IsVisible = true;
            _selectType = SelectType.Price;

            // The panel is rebuilt on every opening from the full OrderType list. It starts with a
            // "全部" option and keeps only values whose integer division by 10 is 1 or 2, for
            // example 15 or 23.
            var listOrderType = _enumToModelService.EnumToModelList<OrderType>();
            OrderStack.Children.Clear();
            var AllOrderType = new Label
            {
                Text = "全部",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 13,
                TextColor = Color.FromHex("#4F4F4F"),
                Margin = 2
            };
            AllOrderType.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((o) => { AllSelect_Click(); }),
                CommandParameter = AllOrderType
            });
            OrderStack.Children.Add(AllOrderType);
            foreach (var orderType in listOrderType)
            {
                if (orderType.Value / 10 == 1 || orderType.Value / 10 == 2)
                {
                    var testOrderType = new Label
                    {
                        Text = orderType.Name,
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = 2
                    };
                    testOrderType.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command((o) => { Select_Click(orderType); }),
                        CommandParameter = testOrderType
                    });
                    OrderStack.Children.Add(testOrderType);
                }
            }
        }

        /// <summary>
        /// Like the menu headers, a list tap first closes any open panel and does nothing more.
        /// When offline, it passes the connection state to the helper's IsConnectMsg and stops.
        /// Otherwise an unauthenticated user is alerted and sent to Login. Only a connected,
        /// authenticated user opens Profile_RecommendUser with the tapped item's ID and 0.
        /// </summary>
        private async void CustomerRecommendUserListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (OrderStack.IsVisible)
            {
                OrderStack.IsVisible = false;
                return;
            }
            if (AreaOrderStack.IsVisible)
            {
                AreaOrderStack.IsVisible = false;
                return;
            }
            if (!CrossConnectivity.Current.IsConnected)
            {
                var helperService = DependencyService.Get<IHelperService>();
                helperService.IsConnectMsg(CrossConnectivity.Current.IsConnected);
                return;
            }

            if (!AppBasePageWithLogin.IsAuth())
            {
                // The alert is awaited, so the login page is pushed only after the prompt is
                // dismissed.
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请登录", "确认");
                PropertiesHelper.PushPage(App.mainPage, new Login());
            }
            else
            {
                if (OrderStack.IsVisible)
                {
                    OrderStack.IsVisible = false;
                    return;
                }
                var userID = (e.Item as CustomerRecommendUserResponseModel).ID;
                PropertiesHelper.PushPage(App.mainPage, new Profile_RecommendUser(userID,0));
            }
        }

        /// <summary>
        /// Opens the three-column area panel with the same toggle as the price menu. All three
        /// columns are cleared, so a previous province, city or district list never appears beside
        /// the new one.
        /// </summary>
        private void AreaSelect_Click()
        {

            if (OrderStack.IsVisible)
            {
                OrderStack.IsVisible = false;
                return;
            }
            if (AreaOrderStack.IsVisible)
            {
                AreaOrderStack.IsVisible = false;
                return;
            }
            AreaOrderStack.IsVisible = true;

            _selectType = SelectType.Area;

            Stack_Sheng.Children.Clear();
            Stack_Shi.Children.Clear();
            Stack_Qu.Children.Clear();
            // The task body only posts work to the main thread, so the province column, holding a
            // "全部" option plus the areas under parent ID 1, is filled asynchronously on the UI
            // thread.
            new Task(() =>
            {
                Device.BeginInvokeOnMainThread
                     (() =>
                     {
                         var AllOrderType = new Label
                         {
                             Text = "全部",
                             HorizontalOptions = LayoutOptions.Fill,
                             HorizontalTextAlignment = TextAlignment.Center,
                             VerticalTextAlignment = TextAlignment.Center,
                             FontSize = 13,
                             TextColor = Color.FromHex("#4F4F4F"),
                             Margin = 2
                         };
                         AllOrderType.GestureRecognizers.Add(new TapGestureRecognizer
                         {
                             Command = new Command((o) => { AllSelect_Click(); }),
                             CommandParameter = AllOrderType
                         });
                         Stack_Sheng.Children.Add(AllOrderType);
                         var list = _userInfoService.GetAreaByPID(1);
                         foreach (var sheng in list)
                         {
                             var testOrderType = new Label
                             {
                                 Text = sheng.Name,
                                 HorizontalOptions = LayoutOptions.Fill,
                                 HorizontalTextAlignment = TextAlignment.Center,
                                 VerticalTextAlignment = TextAlignment.Center,
                                 FontSize = 13,
                                 TextColor = Color.FromHex("#4F4F4F"),
                                 Margin = 2
                             };
                             // Each province label carries its own Area into Sheng_Click.
                             testOrderType.GestureRecognizers.Add(new TapGestureRecognizer
                             {
                                 Command = new Command((o) => { Sheng_Click(sheng); }),
                                 CommandParameter = testOrderType
                             });
                             Stack_Sheng.Children.Add(testOrderType);
                         }
                     });
            }).Start();
        }

        /// <summary>
        /// Fills the city column with the children of the tapped province, looked up by its DateID.
        /// It first clears the district column so districts from an earlier city cannot remain.
        /// </summary>
        private void Sheng_Click(Area sheng)
        {
            Stack_Shi.Children.Clear();
            Stack_Qu.Children.Clear();
            var list = _userInfoService.GetAreaByPID(sheng.DateID);
            foreach (var shi in list)
            {
                var testOrderType = new Label
                {
                    Text = shi.Name,
                    HorizontalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13,
                    TextColor = Color.FromHex("#4F4F4F"),
                    Margin = 2
                };
                testOrderType.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command((o) => { Shi_Click(shi); }),
                    CommandParameter = testOrderType
                });
                Stack_Shi.Children.Add(testOrderType);
            }
        }

        /// <summary>
        /// Fills the district column for the tapped city. A city with no children is itself taken
        /// as the final pick: its name and DateID are wrapped in an EnumModel and passed to
        /// Select_Click, which stores it as the area filter and reloads.
        /// </summary>
        private void Shi_Click(Area shi)
        {
            Stack_Qu.Children.Clear();
            var list = _userInfoService.GetAreaByPID(shi.DateID);
            if (list.Count <= 0)
            {
                Select_Click(new EnumModel
                {
                    Name = shi.Name,
                    Value = shi.DateID
                });
                return;
            }
            foreach (var qu in list)
            {
                var testOrderType = new Label
                {
                    Text = qu.Name,
                    HorizontalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13,
                    TextColor = Color.FromHex("#4F4F4F"),
                    Margin = 2
                };
                testOrderType.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command((o) => { Select_Click(new EnumModel { Name = qu.Name, Value = qu.DateID }); }),
                    CommandParameter = testOrderType
                });
                Stack_Qu.Children.Add(testOrderType);
            }
        }

        /// <summary>
        /// Uses the same toggle as the price menu, but lists only options whose integer division by
        /// 10 is 0, such as values 0 to 9. It has no "全部" entry and marks the shared panel as the
        /// sort menu for Select_Click.
        /// </summary>
        private void OrderSelect_Click()
        {
            if (OrderStack.IsVisible)
            {
                OrderStack.IsVisible = false;
                return;
            }
            if (AreaOrderStack.IsVisible)
            {
                AreaOrderStack.IsVisible = false;
                return;
            }
            OrderStack.IsVisible = true;

            _selectType = SelectType.Order;
            var listOrderType = _enumToModelService.EnumToModelList<OrderType>();
            OrderStack.Children.Clear();
            foreach (var orderType in listOrderType)
            {
                if (orderType.Value / 10 == 0)
                {
                    var testOrderType = new Label
                    {
                        Text = orderType.Name,
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = 2
                    };
                    testOrderType.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command((o) => { Select_Click(orderType); }),
                        CommandParameter = testOrderType
                    });
                    OrderStack.Children.Add(testOrderType);
                }
            }
        }
    }
}
