/*
 * Builds the row template for an order list in code: a ViewCell whose labels bind to properties of
 * each row's data item. The layout is a header row, a two-column body split by a thin divider, and
 * a row of two buttons. Styles are found by key through FindStyle, first in the page's resources
 * and then in the application's. Each call creates a fresh, independent tree of views, so nothing
 * is shared between cells.
 */
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class OrderCenter : ContentPage
	{
		/// <summary>
		/// Returns a cell with no data yet. Bindings resolve once the list assigns a row item as
		/// the cell's BindingContext, which every nested view inherits unless it overrides it.
		/// </summary>
		internal ViewCell LoadOrderCell()
		{
			var headerLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HeightRequest = 50,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			var publishTimeLabel = new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Margin = new Thickness(10, 0, 0, 0),
				Style = FindStyle("LabelStyle_Common")
			};
			// The format applies to the bound value, and HH is a 24-hour clock, so an afternoon
			// time of 14:05 shows as 14:05 rather than 2:05.
			publishTimeLabel.SetBinding(Label.TextProperty, new Binding("PublishTime", stringFormat: "{0:yyyy-MM-dd HH:mm}"));
			headerLayout.Children.Add(publishTimeLabel);

			var joinStatusLabel = new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Margin = new Thickness(0, 0, 10, 0),
				Style = FindStyle("LabelStyle_Common")
			};
			// There is no format here, so the value is shown as its ToString result.
			joinStatusLabel.SetBinding(Label.TextProperty, new Binding("JoinStatus"));
			headerLayout.Children.Add(joinStatusLabel);

			var infoLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				Margin = new Thickness(10, 0, 0, 0)
			};

			// Each info row pairs a fixed caption label with a bound value label in a horizontal
			// stack.
			var datingTimeLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			datingTimeLayout.Children.Add(new Label
			{
				Text = "约会时间：",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				Style = FindStyle("LabelStyle_Large")
			});
			var datingTimeLabel = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				Style = FindStyle("LabelStyle_Common")
			};
			datingTimeLabel.SetBinding(Label.TextProperty, new Binding("DatingTime", stringFormat: "{0:yyyy-MM-dd HH:mm}"));
			datingTimeLayout.Children.Add(datingTimeLabel);
			infoLayout.Children.Add(datingTimeLayout);

			var placeLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			placeLayout.Children.Add(new Label
			{
				Text = "地点：",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				Style = FindStyle("LabelStyle_Large")
			});
			var placeLabel = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End,
				Style = FindStyle("LabelStyle_Common")
			};
			placeLabel.SetBinding(Label.TextProperty, new Binding("PlaceView"));
			placeLayout.Children.Add(placeLabel);
			infoLayout.Children.Add(placeLayout);

			var sexLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			sexLayout.Children.Add(new Label
			{
				Text = "性别",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				Style = FindStyle("LabelStyle_Large")
			});
			var sexLabel = new Label { Style = FindStyle("LabelStyle_Common") };
			sexLabel.SetBinding(Label.TextProperty, new Binding("Sex"));
			sexLayout.Children.Add(sexLabel);
			infoLayout.Children.Add(sexLayout);

			var numLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			numLayout.Children.Add(new Label
			{
				Text = "共",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				Style = FindStyle("LabelStyle_Large")
			});
			var numLabel = new Label { Style = FindStyle("LabelStyle_Common") };
			// F0 rounds to zero decimals before the literal suffix is appended, so 3 shows as "3"
			// and 2.6 shows as "3".
			numLabel.SetBinding(Label.TextProperty, new Binding("Num", stringFormat: "{0:F0}人"));
			numLayout.Children.Add(numLabel);
			infoLayout.Children.Add(numLayout);

			var orderLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End,
				Margin = new Thickness(0, 0, 10, 0)
			};

			var orderNumLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			};
			orderNumLayout.Children.Add(new Label
			{
				Text = "有",
				Style = FindStyle("LabelStyle_Large")
			});
			var orderNumLabel = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End,
				Style = FindStyle("LabelStyle_Common")
			};
			orderNumLabel.SetBinding(Label.TextProperty, new Binding("OrderNum", stringFormat: "{0:F0}人"));
			orderNumLayout.Children.Add(orderNumLabel);
			orderLayout.Children.Add(orderNumLayout);

			var amountLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			};
			amountLayout.Children.Add(new Label
			{
				Text = "￥",
				Style = FindStyle("LabelStyle_Large")
			});
			var amountLabel = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End,
				Style = FindStyle("LabelStyle_Common")
			};
			// There is no format here, so a decimal amount shows with whatever digits ToString
			// produces.
			amountLabel.SetBinding(Label.TextProperty, new Binding("Amount"));
			amountLayout.Children.Add(amountLabel);
			orderLayout.Children.Add(amountLayout);

			// The body is fixed at 110 high, while its vertical divider requests 100.
			var bodyLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HeightRequest = 110
			};
			bodyLayout.Children.Add(infoLayout);
			bodyLayout.Children.Add(new BoxView
			{
				HorizontalOptions = LayoutOptions.Start,
				WidthRequest = 1,
				HeightRequest = 100,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				BackgroundColor = Color.FromHex("#F0F1EB")
			});
			bodyLayout.Children.Add(orderLayout);

			var buttonLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End,
				HeightRequest = 50
			};

			var ratingButton = new Button
			{
				Text = "评价",
				BackgroundColor = Color.FromHex("#FF4655"),
				HeightRequest = 35,
				WidthRequest = 120,
				TextColor = Color.White
			};
			// Binding BindingContext replaces the inherited row item, so the sender seen by the
			// click handler carries the row's Rating value. The IsRating binding on the next line
			// is resolved against that Rating value, not against the row item.
			ratingButton.SetBinding(BindableObject.BindingContextProperty, new Binding("Rating"));
			ratingButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRating"));
			// The handler is subscribed once per created cell, because each call builds new
			// buttons.
			ratingButton.Clicked += ButtonRating_OnClicked;
			buttonLayout.Children.Add(ratingButton);

			var detailButton = new Button
			{
				Text = "查看详情",
				BackgroundColor = Color.FromHex("#4ECEBF"),
				HeightRequest = 35,
				WidthRequest = 120,
				TextColor = Color.White
			};
			// The same BindingContext override is used here, so this button's context is the row's
			// DemandId value.
			detailButton.SetBinding(BindableObject.BindingContextProperty, new Binding("DemandId"));
			detailButton.Clicked += ButtonDetailed_OnClicked;
			buttonLayout.Children.Add(detailButton);

			// The order in which children are added is the vertical order: header, rule, body,
			// rule, buttons, then a spacer strip.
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
			// This 20-high strip has its own background, so it appears as a gap between
			// consecutive cells.
			rootLayout.Children.Add(new StackLayout
			{
				HeightRequest = 20,
				BackgroundColor = Color.FromHex("#F1F4FB")
			});

			// The white wrapper gives the cell its background everywhere except the spacer strip,
			// which sets its own.
			var contentView = new ContentView
			{
				BackgroundColor = Color.White,
				Content = rootLayout
			};

			return new ViewCell { View = contentView };
		}

		/// <summary>
		/// Looks up a resource by key and returns it as a Style.
		/// </summary>
		private Style FindStyle(string key)
		{
			object value;
			// A page-level entry takes precedence over an application-level entry with the same
			// key. If the page entry is found but is not a Style, the as cast gives null and the
			// application dictionary is not consulted.
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value as Style;
			if (Application.Current != null && Application.Current.Resources != null
				&& Application.Current.Resources.TryGetValue(key, out value))
				return value as Style;
			// Null is returned when neither dictionary has the key. Assigning it to a label's
			// Style applies no style.
			return null;
		}
	}
}
