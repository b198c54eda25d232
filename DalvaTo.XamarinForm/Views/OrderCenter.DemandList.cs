/*
 * Fills the order list page with demands. InitData runs from the constructor and shows the locally
 * held demands at once. When the app is both connected and logged in, it then replaces them with
 * the list from the remote call. Each time, it switches between the list view and the empty-state
 * layout, and it sets the title from the stored user's Sex value. FindStyle resolves named styles
 * from the page's resources and then the application's. CreateDemandTemplate uses FindStyle to
 * build one card per Demand from code-made labels bound to its properties, with delete and detail
 * buttons wired to this class's click handlers.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using ScnPage.Plugin;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Common;
using DalvaTo.XamarinForm.Model;
using Scn.Plugins;

namespace DalvaTo.XamarinForm.Views
{
    public partial class OrderCenter : ContentPage
    {
        /// <summary>
        /// Holds the locally loaded demands. It starts as an empty list, but InitData may set it to
        /// null. The remote callback assigns its result straight to the list view and leaves this
        /// field holding the local list.
        /// </summary>
        private List<Demand> _demands = new List<Demand>();
        public OrderCenter()
        {
            // InitializeComponent must come first because InitData uses listView, noDataLayout and
            // lblTitle, which only exist once the XAML has been loaded.
            InitializeComponent();
            InitData();
        }

        private void InitData()
        {
            // Local data is loaded first so the page shows something without waiting for the
            // network.
            _demands = DemandHelper.GetDemand();
            // Null and empty are treated alike: either one hides the list and shows the
            // empty-state layout.
            if (_demands == null || _demands.Count == 0)
            {
                this.listView.IsVisible = false;
                this.noDataLayout.IsVisible = true;
            }
            else
            {
                this.listView.IsVisible = true;
                this.noDataLayout.IsVisible = false;
            }
            // Assigned even when the list is null, which leaves the list view with no items.
            listView.ItemsSource = _demands;
            var isConnected = App.IsConnected;
            // The remote refresh is attempted only when both the connection flag and the login
            // flag are true. Otherwise the local list stays on screen.
            if (isConnected == true)
            {
                var isLogin = App.IsLogined;
                if (isLogin == true)
                {
                    // The callback receives the remote list and applies the same visibility rule.
                    // An empty remote result therefore hides a non-empty local list that was shown
                    // first.
                    DemandHelper.GetRemoteDemand(p=>
                    {
                        listView.ItemsSource = p;
                        if (p == null || p.Count == 0)
                        {
                            this.listView.IsVisible = false;
                            this.noDataLayout.IsVisible = true;
                        }
                        else
                        {
                            this.listView.IsVisible = true;
                            this.noDataLayout.IsVisible = false;
                        }
                    });
                }
            }
            // A Sex value of 0 selects the first title, and every other value falls to the
            // default. UserItem is read without a null check, so the config instance and its user
            // item must already be set when this page is built.
            switch (SigmandConfig.Instance.UserItem.Sex)
            {
                case 0:
                    this.lblTitle.Text = "预约列表";
                    break;
                default:
                    this.lblTitle.Text = "订单中心";
                    break;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
           
        }

        /// <summary>
        /// Page-level resources shadow application-level ones with the same key. The as cast turns
        /// a key holding something other than a Style into null rather than an exception. A
        /// non-Style value under the key at page level returns null without checking the
        /// application resources. A null Style leaves the label with its default look.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            return null;
        }

        /// <summary>
        /// Builds the fixed caption on the left of each info row. Captions use the large style,
        /// while the bound values beside them use the common style.
        /// </summary>
        private Label CreateCaptionLabel(string text)
        {
            return new Label
            {
                Text = text,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Style = FindStyle("LabelStyle_Large")
            };
        }

        /// <summary>
        /// The factory runs for each cell the list view creates, so every cell gets its own
        /// controls, style lookups and handler subscriptions. The resulting card is a header row, a
        /// divider, a body with info and summary columns, another divider, the button row, and a
        /// grey spacer.
        /// </summary>
        private DataTemplate CreateDemandTemplate()
        {
            return new DataTemplate(() =>
            {
                var publishTimeLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(10, 0, 0, 0),
                    Style = FindStyle("LabelStyle_Common")
                };
                // The format gives year-month-day with 24-hour hours and minutes. It only takes
                // effect when PublishTime is a date value; a string value is shown unchanged.
                publishTimeLabel.SetBinding(Label.TextProperty, new Binding("PublishTime", stringFormat: "{0:yyyy-MM-dd HH:mm}"));

                var statusLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(0, 0, 10, 0),
                    Style = FindStyle("LabelStyle_Common")
                };
                statusLabel.SetBinding(Label.TextProperty, new Binding("Status"));

                // StartAndExpand and EndAndExpand on the two labels push the publish time to the
                // left edge and the status to the right edge of this 50-high row.
                var headerLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HeightRequest = 50,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                headerLayout.Children.Add(publishTimeLabel);
                headerLayout.Children.Add(statusLabel);

                var datingTimeLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    Style = FindStyle("LabelStyle_Common")
                };
                datingTimeLabel.SetBinding(Label.TextProperty, new Binding("DatingTime", stringFormat: "{0:yyyy-MM-dd HH:mm}"));
                var datingTimeLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                datingTimeLayout.Children.Add(CreateCaptionLabel("约会时间："));
                datingTimeLayout.Children.Add(datingTimeLabel);

                var placeLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Style = FindStyle("LabelStyle_Common")
                };
                placeLabel.SetBinding(Label.TextProperty, new Binding("PlaceView"));
                var placeLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                placeLayout.Children.Add(CreateCaptionLabel("地点："));
                placeLayout.Children.Add(placeLabel);

                var sexLabel = new Label
                {
                    TextColor = Color.Black,
                    Style = FindStyle("LabelStyle_Common")
                };
                // Sex is bound with no format or converter, so the cell shows the value's own text
                // form.
                sexLabel.SetBinding(Label.TextProperty, new Binding("Sex"));
                var sexLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                sexLayout.Children.Add(CreateCaptionLabel("仅限"));
                sexLayout.Children.Add(sexLabel);

                var numLabel = new Label { Style = FindStyle("LabelStyle_Common") };
                // F0 formats with no decimals and rounds, so a Num of 3 shows as 3 followed by the
                // unit character, and 2.6 also shows as 3.
                numLabel.SetBinding(Label.TextProperty, new Binding("Num", stringFormat: "{0:F0}人"));
                var numLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                numLayout.Children.Add(CreateCaptionLabel("共"));
                numLayout.Children.Add(numLabel);

                var infoLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(10, 0, 0, 0)
                };
                infoLayout.Children.Add(datingTimeLayout);
                infoLayout.Children.Add(placeLayout);
                infoLayout.Children.Add(sexLayout);
                infoLayout.Children.Add(numLayout);

                var orderNumLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Style = FindStyle("LabelStyle_Common")
                };
                // OrderNum uses the same rounding format as Num.
                orderNumLabel.SetBinding(Label.TextProperty, new Binding("OrderNum", stringFormat: "{0:F0}人"));
                var orderNumLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center
                };
                orderNumLayout.Children.Add(new Label { Text = "有", Style = FindStyle("LabelStyle_Large") });
                orderNumLayout.Children.Add(orderNumLabel);

                var amountLabel = new Label
                {
                    Style = FindStyle("LabelStyle_Common"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End
                };
                // Amount is bound without a format. The currency sign is a separate label placed
                // in front of it.
                amountLabel.SetBinding(Label.TextProperty, new Binding("Amount"));
                var amountLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center
                };
                amountLayout.Children.Add(new Label { Text = "￥", Style = FindStyle("LabelStyle_Common") });
                amountLayout.Children.Add(amountLabel);

                var summaryLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0, 0, 10, 0)
                };
                summaryLayout.Children.Add(orderNumLayout);
                summaryLayout.Children.Add(amountLayout);

                // The height of 110 leaves room for the 100-high vertical rule between the two
                // columns.
                var bodyLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HeightRequest = 110
                };
                bodyLayout.Children.Add(infoLayout);
                // This 1-wide BoxView is the vertical rule separating the info column from the
                // summary column.
                bodyLayout.Children.Add(new BoxView
                {
                    HorizontalOptions = LayoutOptions.Start,
                    WidthRequest = 1,
                    HeightRequest = 100,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = Color.FromHex("#F0F1EB")
                });
                bodyLayout.Children.Add(summaryLayout);

                var deleteButton = new Button
                {
                    Text = "删除订单",
                    BackgroundColor = Color.FromHex("#FF4655"),
                    HeightRequest = 35,
                    WidthRequest = 120,
                    TextColor = Color.White
                };
                // Rebinding BindingContext makes this button's context the item's DeleteBtnInfo
                // rather than the Demand, so a handler reading the sender's BindingContext gets
                // that value. The IsVisible binding below resolves against this new context, so
                // IsShowBtn is looked up on the DeleteBtnInfo object, not on the Demand.
                deleteButton.SetBinding(BindableObject.BindingContextProperty, new Binding("DeleteBtnInfo"));
                deleteButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowBtn"));
                deleteButton.Clicked += ButtonDelete_OnClicked;

                var detailButton = new Button
                {
                    Text = "查看详情",
                    BackgroundColor = Color.FromHex("#4ECEBF"),
                    HeightRequest = 35,
                    WidthRequest = 120,
                    TextColor = Color.White
                };
                // The detail button's context becomes only the DemandId, which is the value its
                // click handler can read from the sender.
                detailButton.SetBinding(BindableObject.BindingContextProperty, new Binding("DemandId"));
                detailButton.Clicked += ButtonDetailed_OnClicked;

                var buttonLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.End,
                    HeightRequest = 50
                };
                buttonLayout.Children.Add(deleteButton);
                buttonLayout.Children.Add(detailButton);

                var rootLayout = new StackLayout { Orientation = StackOrientation.Vertical };
                rootLayout.Children.Add(headerLayout);
                rootLayout.Children.Add(new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#F0F1EB")
                });
                rootLayout.Children.Add(bodyLayout);
                rootLayout.Children.Add(new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#F0F1EB")
                });
                rootLayout.Children.Add(buttonLayout);
                // This empty coloured spacer at the bottom of each card forms the gap between
                // consecutive cards, since the cell itself has no margin.
                rootLayout.Children.Add(new StackLayout
                {
                    HeightRequest = 20,
                    BackgroundColor = Color.FromHex("#F1F4FB")
                });

                // The white ContentView gives each card its background against the spacer colour
                // beneath it.
                return new ViewCell
                {
                    View = new ContentView
                    {
                        BackgroundColor = Color.White,
                        Content = rootLayout
                    }
                };
            });
        }
    }
}
