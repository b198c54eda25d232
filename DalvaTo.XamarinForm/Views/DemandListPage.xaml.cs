/*
 * Shows a list of dating demands for one DatingType, with three tappable header labels that open
 * dropdown panels for area, price and ordering filters. The constructor resolves services through
 * DependencyService, wires the header taps, and hooks the view model's OnDataLoaded and
 * ItemAppearing handlers. A filter choice updates _area or _orderType, hides both panels and calls
 * RetrieveData with a request rebuilt from current state; LoadData sends the same request without
 * changing filters. _orderType keeps one price entry (enum value with tens digit 1 or 2) and one
 * ordering entry (tens digit 0), each replaced when a new one is chosen. Tapping a row while a
 * panel is open only closes the panel; otherwise it opens the demand's detail page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using System.Collections.ObjectModel;
using DalvaTo.XamarinForm.ViewModels;

namespace DalvaTo.XamarinForm.Views
{
	public partial class DemandListPage : ContentView
    {
        /// <summary>
        /// Resolved once in LoadPage; the tap handlers use them to fill the dropdown panels.
        /// </summary>
        private IEnumToModel _enumToModelService;
        private ICustomerDemandService _customerDemandService;
        private IUserInfoService _userInfoService;
        /// <summary>
        /// The DatingType given to the constructor, sent unchanged as DatingType in every request.
        /// </summary>
        private DatingType _yueType;
        /// <summary>
        /// Null until the first price or ordering choice, so early requests send a null OrderType;
        /// price and ordering entries share this list and are told apart by the tens digit of their
        /// number.
        /// </summary>
        private List<OrderType> _orderType;
        /// <summary>
        /// No method here assigns it, so it stays at its default 0 and every request built here
        /// asks for PageNum 0.
        /// </summary>
        private int _pageIndex;
        /// <summary>
        /// Records which panel was last opened; Select_Click and AllSelect_Click branch on it to
        /// decide which filter a tapped label changes.
        /// </summary>
        private SelectType _selectType;
        /// <summary>
        /// An empty SysAreaModel stands for "all areas"; it is replaced by the province, city or
        /// district the user picks.
        /// </summary>
        private SysAreaModel _area = new SysAreaModel();
        /// <summary>
        /// Taken from DemandListView.BindingContext rather than created here, so the XAML must
        /// supply it.
        /// </summary>
        private DemandListPageViewModel _viewModel;
        public ObservableCollection<DemandSercheResponseModel> DataList = new ObservableCollection<DemandSercheResponseModel>();
        private bool firstIn = true;
        public DemandListPage(DatingType type)
        {
            // Must run before LoadPage, because LoadPage and BindEvent use DemandListView and the
            // labels the XAML creates.
            InitializeComponent();
            LoadPage(type);
        }
        private void LoadPage(DatingType type)
        {
            _enumToModelService = DependencyService.Get<IEnumToModel>();
            _customerDemandService = DependencyService.Get<ICustomerDemandService>();
            _userInfoService = DependencyService.Get<IUserInfoService>();

            _yueType = type;
            BindEvent();
            // The cast throws if the XAML binding context is of another type, and the next line
            // fails if it is null.
            _viewModel = (DemandListPageViewModel)DemandListView.BindingContext;
            //模型数据初始化
            //绑定数据显示事件
            _viewModel.OnDataLoaded += Model_OnDataLoaded;
            // Row-appearance events go straight to the view model's own handler, not to this page.
            DemandListView.ItemAppearing += _viewModel.ListView_ItemAppearing;
        }
        /// <summary>
        /// The constructor does not fetch anything, so the host calls this for the first load; it
        /// uses whatever filters are currently set.
        /// </summary>
        public void LoadData()
        {
            _viewModel.RetrieveData(DemandSercheRequestTableModel());
        }
        private void Model_OnDataLoaded(object sender, int e)
        {
            // Shows the msg element only when the view model reports 0, e.g. 0 makes it visible
            // and 5 hides it again.
            if (e == 0)
                msg.IsVisible = true;
            else
                msg.IsVisible = false;
        }
        /// <summary>
        /// Builds a new request on each call from current state: the map centre from App.map,
        /// Sex.All, page size 20, plus _orderType and _area, so a fresh page sends a null OrderType
        /// and an empty area.
        /// </summary>
        private DemandSercheRequestTableModel DemandSercheRequestTableModel()
        {
            return new DemandSercheRequestTableModel()
            {
                DatingType = _yueType,
                Latitude = App.map.Center.Latitude,
                Longitude = App.map.Center.Longitude,
                Sex = Sex.All,
                Page = new PageModel()
                {
                    PageNum = _pageIndex,
                    PageSize = 20
                },
                OrderType = _orderType,
                Area = _area
            };
        }
        /// <summary>
        /// Each header label toggles its own panel through a tap gesture; the command parameter is
        /// not read by the commands.
        /// </summary>
        private void BindEvent()
        {
            #region 排序
            OrderAreaLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o =>
                {
                    AreaSelect_Click();
                }),
                CommandParameter = OrderAreaLabel
            });
            #endregion

            #region
            OrderPriceLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o =>
                {
                    PriceSelect_Click();
                }),
                CommandParameter = OrderPriceLabel
            });
            #endregion

            #region
            OrderLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o =>
                {
                    OrderSelect_Click();
                }),
                CommandParameter = OrderLabel
            });
            #endregion

        }
        //选择方法
        private void Select_Click(EnumModel orderType)
        {
            // For the area case, Value carries the area's DateID (from Shi_Click), stored as the
            // ID of the new area filter.
            if (_selectType == SelectType.Area)
            {
                _area = new SysAreaModel()
                {
                    ID = orderType.Value,
                    Name = orderType.Name
                };
                OrderAreaLabel.Text = orderType.Name;
            }
            if (_selectType == SelectType.Price)
            {
                // Replaces the current price entry: with numbers 3 and 12 stored, picking 21
                // removes 12 and appends 21, leaving 3 and 21; the ordering entry is untouched.
                if (_orderType != null && _orderType.Any())
                {
                    foreach (var item in _orderType)
                    {
                        // Convert.ToInt32 yields the enum's underlying number, whose tens digit
                        // marks the group.
                        if (Convert.ToInt32(item) / 10 == 1 || Convert.ToInt32(item) / 10 == 2)
                        {
                            _orderType.Remove(item);
                            // Leaving the loop right after Remove is required; continuing a
                            // foreach over a list just changed would throw.
                            break;
                        }
                    }
                    // The EnumModel's int Value is cast back to OrderType; for an area-less price
                    // pick this is the only entry added.
                    _orderType.Add((OrderType)orderType.Value);
                }
                else
                {
                    // A null or empty list is replaced by a new one holding just this choice.
                    _orderType = new List<OrderType>();
                    _orderType.Add((OrderType)orderType.Value);
                }
                OrderPriceLabel.Text = orderType.Name;
            }
            if (_selectType == SelectType.Order)
            {
                // Same replacement as the price branch, but for the ordering entry, recognised by
                // tens digit 0.
                if (_orderType != null && _orderType.Any())
                {
                    foreach (var item in _orderType)
                    {
                        if (Convert.ToInt32(item) / 10 == 0)
                        {
                            _orderType.Remove(item);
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
            // Both panels are hidden before refetching, whichever one was open.
            OrderStack.IsVisible = false;
            AreaOrderStack.IsVisible = false;
            _viewModel.RetrieveData(DemandSercheRequestTableModel());
        }
        //全部选择
        private void AllSelect_Click()
        {
            // Resets a filter to "全部"; there is no ordering branch, and only the price and area
            // panels offer this label.
            if (_selectType == SelectType.Area)
            {
                _area = new SysAreaModel();

                OrderAreaLabel.Text = "全部";
            }
            if (_selectType == SelectType.Price)
            {
                // Removes only the price entry, so a chosen ordering stays in effect.
                if (_orderType != null && _orderType.Any())
                {
                    foreach (var item in _orderType)
                    {
                        if (Convert.ToInt32(item) / 10 == 1 || Convert.ToInt32(item) / 10 == 2)
                        {
                            _orderType.Remove(item);
                            break;
                        }
                    }
                }
                else
                {
                    _orderType = new List<OrderType>();
                }
                OrderPriceLabel.Text = "全部";
            }
            OrderStack.IsVisible = false;
            AreaOrderStack.IsVisible = false;
            _viewModel.RetrieveData(DemandSercheRequestTableModel());
        }
        //价格选择
        private void PriceSelect_Click()
        {
            // Opening is a toggle: if either panel is already open, this tap only closes it, so
            // switching to another panel takes two taps.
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

            // All OrderType members come back as EnumModels; only those with tens digit 1 or 2
            // become price labels below.
            var orderTypeList = _enumToModelService.EnumToModelList<OrderType>();
            // OrderStack is shared with OrderSelect_Click, so its labels are rebuilt on each
            // opening.
            OrderStack.Children.Clear();
            Label AllLabel = new Label
            {
                Text = "全部",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 13,
                TextColor = Color.FromHex("#4F4F4F"),
                Margin = 2
            };
            AllLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(o =>
                {
                    AllSelect_Click();
                }),
                CommandParameter = AllLabel
            });
            OrderStack.Children.Add(AllLabel);
            foreach (var orderType in orderTypeList)
            {
                if (orderType.Value / 10 == 1 || orderType.Value / 10 == 2)
                {
                    Label label = new Label
                    {
                        Text = orderType.Name,
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = 2
                    };
                    label.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command(o =>
                        {
                            // The foreach variable is fresh per iteration in C#, so each label's
                            // command selects its own orderType.
                            Select_Click(orderType);
                        }),
                        CommandParameter = label
                    });
                    OrderStack.Children.Add(label);
                }
            }
        }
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
            // Three columns (province, city, district) fill in order; a tap in one column fills
            // the next.
            AreaOrderStack.IsVisible = true;

            _selectType = SelectType.Area;
            // All three columns are cleared so stale cities or districts from an earlier opening
            // do not remain.
            Stack_Sheng.Children.Clear();
            Stack_Shi.Children.Clear();
            Stack_Qu.Children.Clear();

            //省
            Task task = new Task(() =>
            {
                // The task only posts work back to the main thread, so building labels and the
                // GetAreaByPID call both run on the UI thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Label AllLabel = new Label
                    {
                        Text = "全部",
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = 2
                    };
                    AllLabel.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command(o =>
                        {
                            AllSelect_Click();
                        }),
                        CommandParameter = AllLabel
                    });
                    Stack_Sheng.Children.Add(AllLabel);

                    // Areas whose parent id is 1 fill the first column.
                    var sheng = _userInfoService.GetAreaByPID(1);
                    foreach (var item in sheng)
                    {
                        Label label = new Label
                        {
                            Text = item.Name,
                            HorizontalOptions = LayoutOptions.Fill,
                            HorizontalTextAlignment = TextAlignment.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            FontSize = 13,
                            TextColor = Color.FromHex("#4F4F4F"),
                            Margin = 2
                        };
                        label.GestureRecognizers.Add(new TapGestureRecognizer
                        {
                            Command = new Command(o =>
                            {
                                Sheng_Click(item);
                            }),
                            CommandParameter = label
                        });
                        Stack_Sheng.Children.Add(label);
                    }
                });
            });
            // Starting the task is what queues the main-thread work above; without it the first
            // column stays empty.
            task.Start();
        }
        private void Sheng_Click(Area sheng)
        {
            // Choosing a province clears cities and districts before loading this province's
            // cities by its DateID.
            Stack_Shi.Children.Clear();
            Stack_Qu.Children.Clear();
            // A province tap only loads cities; it does not set the area filter.
            var shi = _userInfoService.GetAreaByPID(sheng.DateID);
            foreach (var item in shi)
            {
                Label label = new Label
                {
                    Text = item.Name,
                    HorizontalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13,
                    TextColor = Color.FromHex("#4F4F4F"),
                    Margin = 2
                };
                label.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(o =>
                    {
                        Shi_Click(item);
                    }),
                    CommandParameter = label
                });
                Stack_Shi.Children.Add(label);
            }
        }
        private void Shi_Click(Area shi)
        {
            // Loads districts under the tapped city; the district column is cleared first so only
            // this city's entries show.
            Stack_Qu.Children.Clear();
            var qu = _userInfoService.GetAreaByPID(shi.DateID);
            // A city with no districts is itself taken as the area filter, e.g. an empty list
            // selects the city's name and DateID directly.
            if (qu.Count <= 0)
            {
                Select_Click(new EnumModel() { Name = shi.Name, Value = shi.DateID });
                return;
            }
            foreach (var item in qu)
            {
                Label label = new Label
                {
                    Text = item.Name,
                    HorizontalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13,
                    TextColor = Color.FromHex("#4F4F4F"),
                    Margin = 2
                };
                label.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(o =>
                    {
                        // Picking a district sets the area filter to it through Select_Click,
                        // which also hides the panel and refetches.
                        Select_Click(new EnumModel() { Name = item.Name, Value = item.DateID });
                    }),
                    CommandParameter = label
                });
                Stack_Qu.Children.Add(label);
            }
        }
        //排序方式选择
        private void OrderSelect_Click()
        {
            // Same toggle rule as the other panels; this panel has no "全部" label, so an ordering
            // can only be swapped, not cleared.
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
            var orderTypeList = _enumToModelService.EnumToModelList<OrderType>();
            OrderStack.Children.Clear();
            foreach (var orderType in orderTypeList)
            {
                // Tens digit 0 marks ordering members; the price members are skipped.
                if (orderType.Value / 10 == 0)
                {
                    Label label = new Label
                    {
                        Text = orderType.Name,
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = 2
                    };
                    label.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command(o =>
                        {
                            Select_Click(orderType);
                        }),
                        CommandParameter = label
                    });
                    OrderStack.Children.Add(label);
                }
            }
        }
        private async void DemandListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                // A row tap while a panel is open is used only to close that panel.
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
                // The tapped row's Id decides which page opens; any exception from here on is
                // shown as an alert with its message.
                var demandId = (e.Item as DemandSercheResponseModel).Id;
                // If the service reports the current user published this demand, the screening
                // page opens; otherwise the demand content page opens.
                if (DependencyService.Get<ICustomerDemandService>().IsUserPublishDemand(new DatingDemandDetailsRequestModel() { demandId = demandId }))
                {
                    PropertiesHelper.PushPage(App.mainPage, new PersonnelScreening(demandId));
                }
                else
                {
                    PropertiesHelper.PushPage(App.mainPage, new DemandContent(demandId));
                }
            }
            catch (Exception ex)
            {
                // Errors surface as an alert on App.mainPage instead of leaving this async void
                // handler.
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, ex.Message, "确定");
            }
        }
    }
}
