using DalvaTo.XamarinForm;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class DemandListPage : ContentView
	{
		#region 常量与字段

		#region 公共字段

		#endregion

		#region 私有字段

		DemandListPageViewModel model;

		Grid OrderLabelStack;
		Label OrderAreaLabel;
		Label OrderPriceLabel;
		Label OrderLabel;
		Label msg;
		ListView DemandListView;
		StackLayout OrderStack;
		Grid AreaOrderStack;
		StackLayout Stack_Sheng;
		StackLayout Stack_Shi;
		StackLayout Stack_Qu;

		#endregion

		#region 构造函数

		/// <summary>
		/// The hand-written InitializeComponent builds the whole layout, so every field is set once
		/// the constructor returns.
		/// </summary>
		public DemandListPage ()
		{
			InitializeComponent ();
		}
		#endregion

		#endregion

		#region 属性

		#region Public

		#endregion

		#region 私有
		#endregion

		#endregion

		#region 事件

		#region Life-cycle events
		#endregion

		#region 页面交互事件

#if REPEATED_ITEMTAPPED // DemandListPage.xaml.cs holds the ItemTapped handler this page uses
        private void DemandListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Taps can arrive with no item; only a non-null item leads to navigation.
            if (e.Item!=null)
            {
                DemandInfo demandInfo = (DemandInfo)e.Item;
                // Both drop-down panels are hidden before leaving so the list is not covered by an
                // open panel on return.
                OrderStack.IsVisible = false;
                AreaOrderStack.IsVisible = false;
                Navigation.PushAsync(new DemandOrderPage(demandInfo.DemandId));
            }
        }
#endif
		#endregion

		#region 自定义事件
		#endregion

		#endregion

		#region 方法

		#region Private

		private void InitializeComponent()
		{
			var root = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			OrderLabelStack = new Grid
			{
				Margin = new Thickness(0),
				BackgroundColor = Color.White,
				Padding = new Thickness(0)
			};
			OrderLabelStack.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			OrderLabelStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			OrderLabelStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			OrderLabelStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			OrderAreaLabel = CreateOrderLabel("区域▼", 0);
			OrderLabelStack.Children.Add(OrderAreaLabel);
			OrderPriceLabel = CreateOrderLabel("价格▼", 1);
			OrderLabelStack.Children.Add(OrderPriceLabel);
			OrderLabel = CreateOrderLabel("智能排序▼", 2);
			OrderLabelStack.Children.Add(OrderLabel);
			root.Children.Add(OrderLabelStack);

			root.Children.Add(new BoxView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Color.FromHex("#ebebeb"),
				HeightRequest = 1d
			});

			var relativeLayout = new RelativeLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			msg = new Label
			{
				Text = "暂无约唱需求",
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Margin = new Thickness(10),
				IsVisible = false
			};
			relativeLayout.Children.Add(msg,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(parent => parent.Width));

			DemandListView = new ListView(ListViewCachingStrategy.RecycleElement)
			{
				IsPullToRefreshEnabled = true,
				Margin = new Thickness(0, 0, 0, 70),
				SeparatorVisibility = SeparatorVisibility.None,
				RowHeight = 110,
				BindingContext = new DemandListPageViewModel()
			};
			DemandListView.ItemTapped += DemandListView_ItemTapped;
			DemandListView.SetBinding(ListView.ItemsSourceProperty, "Items");
			DemandListView.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
			DemandListView.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
			DemandListView.ItemTemplate = new DataTemplate(CreateDemandItemCell);
			relativeLayout.Children.Add(DemandListView,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(parent => parent.Width),
				Constraint.RelativeToParent(parent => parent.Height));

			OrderStack = new StackLayout
			{
				BackgroundColor = Color.FromHex("#ebebeb"),
				IsVisible = false,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(5)
			};
			relativeLayout.Children.Add(OrderStack,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(parent => parent.Width));

			AreaOrderStack = new Grid
			{
				BackgroundColor = Color.FromHex("#ebebeb"),
				IsVisible = false,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(5)
			};
			AreaOrderStack.RowDefinitions.Add(new RowDefinition { Height = new GridLength(300) });
			AreaOrderStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			AreaOrderStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			AreaOrderStack.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			Stack_Sheng = CreateAreaStack();
			AreaOrderStack.Children.Add(CreateAreaScroll(Stack_Sheng, 0));
			Stack_Shi = CreateAreaStack();
			AreaOrderStack.Children.Add(CreateAreaScroll(Stack_Shi, 1));
			Stack_Qu = CreateAreaStack();
			AreaOrderStack.Children.Add(CreateAreaScroll(Stack_Qu, 2));
			relativeLayout.Children.Add(AreaOrderStack,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(parent => parent.Width));

			root.Children.Add(relativeLayout);

			Content = root;
		}

		/// <summary>
		/// One demand row, the row DemandListPage.xaml describes (that layout is not built).
		/// </summary>
		private ViewCell CreateDemandItemCell()
		{
			var headImage = new Image
			{
				WidthRequest = 75,
				HeightRequest = 75,
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			headImage.SetBinding(Image.SourceProperty, new Binding("CircleHeadImage", converter: (IValueConverter)FindResource("RichmanImgPathConvert")));
			var headLayout = new StackLayout { WidthRequest = 80 };
			headLayout.Children.Add(headImage);

			var nameLabel = CreateBoundLabel("NickName", null, "LabelStyle_Large");
			nameLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			var nameLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			nameLayout.Children.Add(nameLabel);
			nameLayout.Children.Add(CreateBoundLabel("Distance", "{0:f2}km", "LabelStyle_Small"));
			nameLayout.Children.Add(CreateBoundLabel("CreateTime", "{0:MM-dd HH:mm}", "LabelStyle_Small"));

			var sexLayout = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
			sexLayout.Children.Add(CreateBoundLabel("Sex", "要求:{0:}", "LabelStyle_Common"));
			sexLayout.Children.Add(CreateBoundLabel("Num", "{0:}人", "LabelStyle_Common"));

			var priceColor = (Color)FindResource("BackGroudColor");
			var priceLayout = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.CenterAndExpand };
			priceLayout.SetBinding(VisualElement.IsVisibleProperty, "PriceVisible");
			priceLayout.Children.Add(new Label { Text = "邀约者出价", FontSize = 10, Style = (Style)FindResource("LabelStyle_Small") });
			priceLayout.Children.Add(new Label { Text = "￥", TextColor = priceColor, FontSize = 13, HorizontalOptions = LayoutOptions.End, Style = (Style)FindResource("LabelStyle_Large") });
			var priceLabel = CreateBoundLabel("Price", "{0:f2}", "LabelStyle_Large");
			priceLabel.FontSize = 18;
			priceLabel.TextColor = priceColor;
			priceLabel.HorizontalOptions = LayoutOptions.End;
			priceLayout.Children.Add(priceLabel);
			priceLayout.Children.Add(new Label { Text = "人", TextColor = priceColor, FontSize = 13, HorizontalOptions = LayoutOptions.End, Style = (Style)FindResource("LabelStyle_Large") });

			var requireLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			requireLayout.Children.Add(sexLayout);
			requireLayout.Children.Add(priceLayout);

			var addressLabel = CreateBoundLabel("AddressView", null, "LabelStyle_Common");
			addressLabel.VerticalOptions = LayoutOptions.Start;

			var infoLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
			infoLayout.Children.Add(nameLayout);
			infoLayout.Children.Add(CreateBoundLabel("DatingTime", "约唱时间:{0:MM-dd HH:mm}", "LabelStyle_Common"));
			infoLayout.Children.Add(requireLayout);
			infoLayout.Children.Add(addressLabel);

			var rowLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(5, 5, 5, 0)
			};
			rowLayout.Children.Add(headLayout);
			rowLayout.Children.Add(infoLayout);

			var cellLayout = new StackLayout();
			cellLayout.Children.Add(rowLayout);
			cellLayout.Children.Add(new StackLayout { BackgroundColor = Color.FromHex("#ebebeb"), HeightRequest = 1 });

			return new ViewCell { View = new ContentView { BackgroundColor = Color.White, Content = cellLayout } };
		}

		private Label CreateBoundLabel(string path, string stringFormat, string styleKey)
		{
			var label = new Label { Style = (Style)FindResource(styleKey) };
			label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
			return label;
		}

		private object FindResource(string key)
		{
			return Application.Current.Resources[key];
		}

		/// <summary>
		/// Builds one filter header label placed in row 0 of the given column, 0 to 2 in the three
		/// equal header columns.
		/// </summary>
		private Label CreateOrderLabel(string text, int column)
		{
			var label = new Label
			{
				Text = text,
				TextColor = Color.FromHex("#7B7B7B"),
				BackgroundColor = Color.White,
				FontSize = 13d,
				Margin = new Thickness(0, 4, 0, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};
			Grid.SetRow(label, 0);
			Grid.SetColumn(label, column);
			return label;
		}

		private StackLayout CreateAreaStack()
		{
			return new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
		}

		/// <summary>
		/// Wraps one area list in a scroll view so a long list stays inside the fixed 300-unit
		/// panel row.
		/// </summary>
		private ScrollView CreateAreaScroll(StackLayout content, int column)
		{
			var scrollView = new ScrollView
			{
				Margin = new Thickness(2),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Content = content
			};
			Grid.SetRow(scrollView, 0);
			Grid.SetColumn(scrollView, column);
			return scrollView;
		}

		#endregion

		#region Protected
		#endregion

		#endregion
	}
}
