/*
 * Lists businesses near the centre of App.map, with results fetched through the page's view model
 * and filtered by an area and by a list of order types the user picks from two drop-down panels.
 * The constructor's Page value sets the mode: in ChooseBusss mode a tapped business becomes the
 * chosen address and area in StaticVariable, and the submit button checks both and pops the page;
 * in List mode a tapped business opens its BusinessInfoPage. The three header labels open the
 * drop-downs. A pick changes _area or _orderType, closes the panels and sends a new request built
 * by BusinessInfoListRequest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Page = DalvaTo.XamarinForm.Model.EnumDefine.Page;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// 商家页面
    /// </summary>
    public partial class BusinessInfoListPage : ContentPage
    {
        /// <summary>
        /// Services are resolved from DependencyService in the constructor, before any handler can
        /// use them.
        /// </summary>
        readonly IEnumToModel _enumToModelService;
        readonly IBusinessInfoService _businessInfoService;
        readonly IUserInfoService _userInfoService;


        /// <summary>
        /// Sent as PageNum in every request built by BusinessInfoListRequest.
        /// </summary>
        private int _pageIndex;
        /// <summary>
        /// Stays null until the first price or sort pick. Select_Click keeps at most one value
        /// whose tens digit is 1 or 2 (price) and at most one whose tens digit is 0 (sort),
        /// replacing the old one of the same group.
        /// </summary>
        private List<OrderType> _orderType;
        public ObservableCollection<BusinessInfoListResponseModel> DataList = new ObservableCollection<BusinessInfoListResponseModel>();
        /// <summary>
        /// Mode chosen by the caller. ChooseBusss shows the address entry and submit button and
        /// loads data at once, and List opens a detail page on tap.
        /// </summary>
        private Page _page;
        private bool firstIn = true;
        /// <summary>
        /// Area filter sent with each request. A pick sets its ID and Name, and the "全部" option
        /// resets it to a new empty model.
        /// </summary>
        private SysAreaModel _area = new SysAreaModel();
        /// <summary>
        /// Records which drop-down was opened last, so Select_Click and AllSelect_Click know which
        /// filter a tapped label changes.
        /// </summary>
        private SelectType _selectType;       
        BusinessInfoListPageViewModel _viewModel;
        IHelperService _helperService;
        /// <summary>
        /// 首页，选择约唱地点，发布约唱地点
        /// </summary>
        /// <param name="page"></param>
        public BusinessInfoListPage(Page page)
        {
            // The services and the mode are set before InitializeComponent, so the handlers wired
            // below find them ready.
            _page = page;
            _enumToModelService = DependencyService.Get<IEnumToModel>();
            _businessInfoService = DependencyService.Get<IBusinessInfoService>();
            _userInfoService = DependencyService.Get<IUserInfoService>();
            _helperService = DependencyService.Get<IHelperService>();

            // Creates the named XAML elements (Address, BusinessInfoListView, the stacks). It must
            // run before they are touched below.
            InitializeComponent();
            Address.Text = StaticVariable.BusinessAddress;
                      
            BindEvent();

            // The view model comes from the list's BindingContext set in XAML, so the cast fails
            // if that binding is of another type.
            _viewModel = (BusinessInfoListPageViewModel)this.BusinessInfoListView.BindingContext;
            _viewModel.OnDataLoaded += Model_OnDataLoaded;
            // Item appearance is handled by the view model, not by this page.
            this.BusinessInfoListView.ItemAppearing += _viewModel.ListView_ItemAppearing;

            // Only ChooseBusss mode loads data here. In List mode no request is sent from the
            // constructor.
            if (_page==Page.ChooseBusss)
            {
                this.Title = "约会地点";
                Address.Text = StaticVariable.BusinessAddress;
                this.AddressStack.IsVisible = true;
                this.submit.IsVisible = true;
                this.LoadData();
            }
        }

        public void LoadData()
        {
            // Builds a fresh request from the current filters and map centre, then hands it to the
            // view model.
            _viewModel.RetrieveData(BusinessInfoListRequest());
        }

        private void Model_OnDataLoaded(object sender, int e)
        {
            // The int comes from the view model's OnDataLoaded. Zero shows the msg element, and
            // any other value hides it.
            if (e == 0)
            {
                msg.IsVisible = true;
            }
            else
            {
                msg.IsVisible = false;
            }
        }

        
        private BusinessInfoListRequest BusinessInfoListRequest()
        {
            // The map centre is read at call time, so each refresh follows the current map
            // position. Page size is fixed at 20.
            return new BusinessInfoListRequest()
            {
                Latitude = App.map.Center.Latitude,
                Longitude = App.map.Center.Longitude,
                Page = new PageModel()
                {
                    PageNum = _pageIndex,
                    PageSize = 20,
                },
                OrderType= _orderType,
                Area= _area
            };
        }

        #region 点击事件

        /// <summary>
        /// 空间绑定事件
        /// </summary>
        private void BindEvent()
        {
            // Copies whatever the user typed into StaticVariable.BusinessAddress when the entry
            // loses focus.
            this.Address.Unfocused +=AddressUnfocused;

            // Each header label gets a tap recogniser. The three handlers share one toggle rule,
            // where a tap while either panel is open only closes it.
            OrderAreaLabel.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    AreaSelect_Click();
                }),
                CommandParameter = this.OrderAreaLabel
            });

            OrderPriceLabel.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    PriceSelect_Click();
                }),
                CommandParameter = this.OrderPriceLabel
            });

            OrderLabel.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    OrderSelect_Click();
                }),
                CommandParameter = this.OrderLabel
            });
        }

        /// <summary>
        /// Applies one picked option to the filter named by _selectType, closes both panels and
        /// re-queries. For an area pick, Value is the area's DateID, so it becomes both the filter
        /// ID and PublishAreaId.
        /// </summary>
        void Select_Click(EnumModel orderType)
        {
            if(_selectType==SelectType.Area)
            {
                _area = new SysAreaModel()
                {
                    ID=orderType.Value,
                    Name=orderType.Name
                };
                StaticVariable.PublishAreaId = orderType.Value;
                OrderAreaLabel.Text = orderType.Name;
            }
            

            if (_selectType == SelectType.Price)
            {
                // Example: with _orderType [3, 12] and price option 21 picked, the loop finds 12
                // (12/10 = 1), removes it and adds 21, giving [3, 21], so the sort choice
                // survives.
                if (_orderType!=null && _orderType.Any())
                {
                    foreach (var order in _orderType)
                    {
                        if(Convert.ToInt32(order)/10==1 || Convert.ToInt32(order) / 10 == 2)
                        {
                            _orderType.Remove(order);
                            // The break ends the loop right after the removal, so the enumerator
                            // is never advanced over the changed list, which would throw.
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
                OrderPriceLabel.Text = orderType.Name;
            }
            

            // The sort group is the values below 10 (tens digit 0). It replaces only the old sort
            // value and leaves any price value in place.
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
            // Both panels are hidden whatever was picked, so the next header tap opens a panel
            // instead of closing one.
            OrderStack.IsVisible = false;
            AreaOrderStack.IsVisible = false;
            _viewModel.RetrieveData(BusinessInfoListRequest());
        }

        /// <summary>
        /// Handles the "全部" label, which only the price and area panels add. It clears that filter
        /// and re-queries.
        /// </summary>
        void AllSelect_Click()
        {
            if (_selectType == SelectType.Area)
            {
                _area = new SysAreaModel();
                // -1 fails the PublishAreaId > 0 check in Button_OnClicked, so after choosing all
                // areas, submitting asks for a region again.
                StaticVariable.PublishAreaId = -1;
                OrderAreaLabel.Text = "全部";
            }


            if (_selectType == SelectType.Price)
            {
                // Removes the one price-group value and keeps any sort value. With no list yet it
                // makes an empty one, so the request then carries an empty OrderType list instead
                // of null.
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
                    _orderType = new List<OrderType>();
                }
                OrderPriceLabel.Text = "全部";
            }
            OrderStack.IsVisible = false;
            AreaOrderStack.IsVisible = false;
            _viewModel.RetrieveData(BusinessInfoListRequest());
        }

        #region 价格选择
        /// <summary>
        /// 价格选择
        /// </summary>
        void PriceSelect_Click()
        {
            // If either panel is open, this tap only closes it and returns. The price panel is
            // rebuilt only when both were closed.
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
            // All OrderType members are fetched, and only those whose Value has tens digit 1 or 2
            // become price labels. For example, 15 → 1 is kept and 7 → 0 is skipped.
            ICollection<EnumModel> result = _enumToModelService.EnumToModelList<OrderType>();

            // Clearing first matters because OrderStack is shared with the sort panel. Without it,
            // labels from both panels would pile up.
            OrderStack.Children.Clear();
            var allLabel = new Label()
            {
                Text = "全部",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 13,
                TextColor = Color.FromHex("#4F4F4F"),
                Margin = new Thickness(2, 2, 2, 2),
            };
            allLabel.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(o =>
                {
                    AllSelect_Click();
                }),
                CommandParameter = allLabel
            }); 
            OrderStack.Children.Add(allLabel);
            foreach (EnumModel orderType in result)
            {
                if(orderType.Value/10==1 || orderType.Value / 10 == 2)
                {
                    var label = new Label()
                    {
                        Text = orderType.Name,
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = new Thickness(2, 2, 2, 2),
                    };
                    label.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = new Command(o =>
                        {
                            // The loop variable is captured per iteration, so each label passes
                            // its own option to Select_Click.
                            Select_Click(orderType);
                        }),
                        CommandParameter = label
                    });
                    OrderStack.Children.Add(label);
                }
                
            }
        }
        #endregion

        /// <summary>
        /// 约唱地点区域
        /// </summary>
        void AreaSelect_Click()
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
            // Opens the three-column area picker. All columns are cleared, so a previous
            // drill-down is discarded.
            AreaOrderStack.IsVisible = true;
            _selectType = SelectType.Area;
            Stack_Sheng.Children.Clear();
            Stack_Shi.Children.Clear();
            Stack_Qu.Children.Clear();
            // The task only posts the work back to the UI thread, so the labels are built and
            // GetAreaByPID runs on the main thread after this method returns.
            new Task(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    var allLabel = new Label()
                    {
                        Text = "全部",
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = new Thickness(2, 2, 2, 2)
                    };
                    allLabel.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = new Command(o =>
                        {
                            AllSelect_Click();
                        }),
                        CommandParameter = allLabel
                    });
                    Stack_Sheng.Children.Add(allLabel);

                    // The first column lists the children of parent id 1, with a "全部" label placed
                    // ahead of them.
                    var shengList = _userInfoService.GetAreaByPID(1);

                    foreach (var sheng in shengList)
                    {
                        var label = new Label()
                        {
                            Text = sheng.Name,
                            HorizontalOptions = LayoutOptions.Fill,
                            HorizontalTextAlignment = TextAlignment.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            FontSize = 13,
                            TextColor = Color.FromHex("#4F4F4F"),
                            Margin = new Thickness(2, 2, 2, 2)
                        };
                        label.GestureRecognizers.Add(new TapGestureRecognizer()
                        {
                            Command = new Command(o =>
                            {
                                Sheng_Click(sheng);
                            }),
                            CommandParameter = label
                        });
                        Stack_Sheng.Children.Add(label);
                    }
                });
            }).Start();
        }

        /// <summary>
        /// Fills the second column with the children of the tapped entry, found by its DateID. The
        /// third column is cleared so no districts from an earlier pick remain.
        /// </summary>
        void Sheng_Click(Area sheng)
        {
            Stack_Shi.Children.Clear();
            Stack_Qu.Children.Clear();
            var shengList = _userInfoService.GetAreaByPID(sheng.DateID);

            foreach (var shi in shengList)
            {
                var label = new Label()
                {
                    Text = shi.Name,
                    HorizontalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13,
                    TextColor = Color.FromHex("#4F4F4F"),
                    Margin = new Thickness(2, 2, 2, 2)
                };
                label.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command(o =>
                    {
                        Shi_Click(shi);
                    }),
                    CommandParameter = label
                });
                Stack_Shi.Children.Add(label);
            }
        }

        /// <summary>
        /// When the tapped entry has no children it is picked directly as the area. Otherwise its
        /// children fill the third column, and tapping one of them picks it.
        /// </summary>
        void Shi_Click(Area shi)
        {
            Stack_Qu.Children.Clear();
            var shengList = _userInfoService.GetAreaByPID(shi.DateID);
            if (shengList.Count<=0)
            {
                // The entry's DateID goes in as Value, so Select_Click uses it as the area filter
                // ID and as PublishAreaId.
                Select_Click(new EnumModel() { Name = shi.Name,Value= shi.DateID });
            }
            else
            {
                foreach (var qu in shengList)
                {
                    var label = new Label()
                    {
                        Text = qu.Name,
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = new Thickness(2, 2, 2, 2)
                    };

                    label.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = new Command(o =>
                        {
                            Select_Click(new EnumModel() { Name = qu.Name, Value = qu.DateID });
                        }),
                        CommandParameter = label
                    });
                    Stack_Qu.Children.Add(label);
                }
            }
            
        }

        /// <summary>
        /// 智能排序
        /// </summary>
        void OrderSelect_Click()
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
            ICollection<EnumModel> result = _enumToModelService.EnumToModelList<OrderType>();

            // OrderStack is shared with the price panel, so it is emptied before the sort labels
            // are added.
            OrderStack.Children.Clear();

            foreach (EnumModel orderType in result)
            {
                if (orderType.Value / 10 == 0)
                {
                    var label = new Label()
                    {
                        Text = orderType.Name,
                        HorizontalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 13,
                        TextColor = Color.FromHex("#4F4F4F"),
                        Margin = new Thickness(2, 2, 2, 2),
                    };
                    label.GestureRecognizers.Add(new TapGestureRecognizer()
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
        #endregion

        private async void BusinessInfoListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {

            // While a drop-down is open, a list tap only closes it and the item is ignored.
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

            var item = e.Item as BusinessInfoListResponseModel;
            if (_page == Page.ChooseBusss)
            {
                // Name and address are joined with one space, so "A" and "B Rd" give "A B Rd". The
                // same text is shown in Address, and the item's AreaID becomes the chosen area.
                StaticVariable.BusinessAddress = item.Name+" "+item.Address;
                StaticVariable.BusinessArea = new SysAreaModel() { ID = item.AreaID };
                Address.Text = StaticVariable.BusinessAddress;
                // Setting PublishAreaId here lets the area check in Button_OnClicked pass without
                // using the area picker.
                StaticVariable.PublishAreaId = item.AreaID;
            }
            if (_page == Page.List)
            {
                var id = item.ID;
                // In List mode the item's ID opens its detail page, pushed onto App.mainPage.
                PropertiesHelper.PushPage(App.mainPage, new BusinessInfoPage(id));
            }

        }

        async void AddressUnfocused(object sender, FocusEventArgs e)
        {
            StaticVariable.BusinessAddress = Address.Text;
        }
        

        /// <summary>
        /// Submit checks run in order, area first and then the address text. Each failure shows a
        /// message and stays on the page.
        /// </summary>
        async void Button_OnClicked(object sender, EventArgs e)
        {
            if (StaticVariable.PublishAreaId <=0)
            {
                _helperService.ShowMessage("请选择区域");
                return;
            }
            if (string.IsNullOrEmpty(Address.Text))
            {                
                _helperService.ShowMessage("请选择约唱地点");
                return;
            }
            // The entry text is saved again before popping, so typing that never lost focus is
            // kept.
            StaticVariable.BusinessAddress = Address.Text;
            PropertiesHelper.PopPage(this);
        }
    }
}
