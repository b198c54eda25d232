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
