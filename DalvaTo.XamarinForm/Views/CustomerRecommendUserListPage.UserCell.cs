using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class CustomerRecommendUserListPage : ContentView
    {
        /// <summary>
        /// Dropping the BindingContext detaches every binding, so the view stops showing or holding
        /// onto the previous data.
        /// </summary>
        public void Clear()
        {
            BindingContext = null;
        }

#if REPEATED_CTOR // CustomerRecommendUserListPage.xaml.cs holds the constructor
        public CustomerRecommendUserListPage()
        {
            InitializeComponent();
        }
#endif

        /// <summary>
        /// Looks in this view's own resources first and falls back to the application-wide
        /// dictionary, so a page-level style with the same key overrides the global one. A key
        /// missing from both throws from the application indexer rather than returning null.
        /// </summary>
        private object FindResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private Label CreateBoundLabel(string path, string stringFormat, string styleKey)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
            label.Style = (Style)FindResource(styleKey);
            return label;
        }

        internal ViewCell CreateUserCell()
        {
            var headImage = new Image
            {
                WidthRequest = 75,
                HeightRequest = 75,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The converter turns HeadCircleImg into an image source; its key must exist in a
            // reachable resource dictionary or the cast and lookup fail when the cell is built.
            headImage.SetBinding(Image.SourceProperty,
                new Binding("HeadCircleImg", converter: (IValueConverter)FindResource("RichmanImgPathConvert")));

            var imageLayout = new StackLayout { WidthRequest = 100 };
            imageLayout.Children.Add(headImage);

            // The format "{0:f2}km" applies only if Distance is numeric: 3.14159 shows as
            // "3.14km". A string value would be shown unformatted.
            var distanceLabel = CreateBoundLabel("Distance", "{0:f2}km", "LabelStyle_Small");
            // EndAndExpand takes up the leftover row width, which pushes the distance to the far
            // right after the name details.
            distanceLabel.HorizontalOptions = LayoutOptions.EndAndExpand;

            var nameLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            nameLayout.Children.Add(CreateBoundLabel("NickName", null, "LabelStyle_Large"));
            nameLayout.Children.Add(CreateBoundLabel("sex", null, "LabelStyle_Common"));
            // "{0:}" uses the default formatting of the value, so the bound type decides how it
            // looks, e.g. 25 shows as "25岁".
            nameLayout.Children.Add(CreateBoundLabel("Age", "{0:}岁", "LabelStyle_Common"));
            nameLayout.Children.Add(CreateBoundLabel("height", "{0:}cm", "LabelStyle_Common"));
            nameLayout.Children.Add(distanceLabel);

            var jobLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            jobLayout.Children.Add(CreateBoundLabel("job", "职业：{0:}", "LabelStyle_Common"));
            jobLayout.Children.Add(CreateBoundLabel("style", "风格：{0:}", "LabelStyle_Common"));

            var priceCaptionLabel = new Label
            {
                Text = "歌手赴约价",
                FontSize = 10,
                Style = (Style)FindResource("LabelStyle_Small"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };

            var currencyLabel = new Label
            {
                Text = "￥",
                TextColor = Color.FromHex("#ff4654"),
                FontSize = 13,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.End
            };

            var priceLabel = new Label
            {
                TextColor = Color.FromHex("#ff4654"),
                FontSize = 18,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.End
            };
            // Bound without a format so the price shows exactly as the model gives it; the
            // currency sign comes from the separate label before it, which lets the two use
            // different font sizes.
            priceLabel.SetBinding(Label.TextProperty, new Binding("RecommendPrice"));

            var ratingLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            // Paths through RatingShowModel and OrderBackInfo resolve against nested objects; if
            // either is null the binding fails quietly and the label stays empty instead of
            // throwing.
            ratingLayout.Children.Add(CreateBoundLabel("RatingShowModel.Grade_AVG", "得分：{0:}", "LabelStyle_Common"));
            ratingLayout.Children.Add(CreateBoundLabel("RatingShowModel.PersonNumber", "({0:}人评)", "LabelStyle_Small"));
            // The caption, currency and price labels come last and use EndAndExpand or End, so
            // they sit at the right edge of the rating row.
            ratingLayout.Children.Add(priceCaptionLabel);
            ratingLayout.Children.Add(currencyLabel);
            ratingLayout.Children.Add(priceLabel);

            var detailLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            detailLayout.Children.Add(jobLayout);
            detailLayout.Children.Add(ratingLayout);

            var orderLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            orderLayout.Children.Add(CreateBoundLabel("OrderBackInfo.OrderCompleteNumber", "成交数：{0:}", "LabelStyle_Common"));
            orderLayout.Children.Add(CreateBoundLabel("OrderBackInfo.OrderBackNumber", "退单数：{0:}", "LabelStyle_Common"));
            orderLayout.Children.Add(CreateBoundLabel("OrderBackInfo.OrderCompleteProbability", "成交率：{0:}%", "LabelStyle_Common"));

            var infoLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            infoLayout.Children.Add(nameLayout);
            infoLayout.Children.Add(detailLayout);
            infoLayout.Children.Add(orderLayout);

            var rowLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5, 5, 5, 0)
            };
            rowLayout.Children.Add(imageLayout);
            rowLayout.Children.Add(infoLayout);

            // A 1-unit-high colored layout serves as a divider; the row's zero bottom padding
            // keeps it flush under the content.
            var separator = new StackLayout
            {
                BackgroundColor = Color.FromHex("#ebebeb"),
                HeightRequest = 1
            };

            var cellLayout = new StackLayout();
            cellLayout.Children.Add(rowLayout);
            cellLayout.Children.Add(separator);

            var container = new ContentView
            {
                BackgroundColor = Color.White,
                Content = cellLayout
            };

            return new ViewCell { View = container };
        }
    }
}
