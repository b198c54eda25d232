/*
 * Builds the main page's view tree in code and stores the named elements in fields: a header, a
 * four-column tab row, and a map area whose overlays are placed relative to the map container.
 */
using System.Collections.Generic;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.CustomerControls;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class MainPage : AppBasePage
    {
        // The named elements InitializeComponent builds.
        StackLayout m, btnShowUserInfo, ChatFrend, PayYue, FriendYue, Singer, Business, mapContainer, listContainer, OrderContainer;
        /// <summary>
        /// Each tab has an r and a w image; only the first tab starts with its r image shown.
        /// </summary>
        Image ChatFrendImg, FFbtnr, FFbtnw, Friendbtnr, Friendbtnw, Singerbtnr, Singerbtnw, YYSJr, YYSJw, MapAndList, locations, MapUnsettledList, RoadLocation;
        Label ButtonUnsettledList, numLabel;
        RelativeLayout numStack;
        RadiusButton subYueBtn;

        /// <summary>
        /// OnAppearing calls it first; no piece of the page holds its body, so it does nothing.
        /// </summary>
        private void afy()
        {
        }

        /// <summary>
        /// The button style comes from the page's resources first, then the application's.
        /// </summary>
        private void InitializeComponent()
        {
            Title = "约唱吧";
            Padding = Device.RuntimePlatform == Device.iOS ? new Thickness(0, 20, 0, 0) : new Thickness(0);

            m = new StackLayout
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = Device.RuntimePlatform == Device.Android ? new Thickness(0, 5, 0, 0) : new Thickness(0)
            };

            #region 顶部标题栏
            StackLayout header = new StackLayout
            {
                Padding = new Thickness(10, 0, 10, 0),
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Horizontal
            };

            btnShowUserInfo = new StackLayout { HeightRequest = 30, WidthRequest = 60 };
            btnShowUserInfo.Children.Add(new Image
            {
                Source = "myhome.png",
                HeightRequest = 30,
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.Start
            });
            header.Children.Add(btnShowUserInfo);

            Label titleLabel = new Label
            {
                Text = "约  唱  吧",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.FromHex("#ff4654")
            };
            titleLabel.FontSize = Device.RuntimePlatform == Device.iOS ? 20d
                : Device.RuntimePlatform == Device.Android ? 23d : 0d;
            header.Children.Add(titleLabel);

            ChatFrend = new StackLayout { HeightRequest = 30, WidthRequest = 60 };
            ChatFrendImg = new Image
            {
                Source = "messagebtn.png",
                HeightRequest = 30,
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.End
            };
            ChatFrend.Children.Add(ChatFrendImg);
            header.Children.Add(ChatFrend);

            m.Children.Add(header);
            #endregion

            #region 分类选项
            Grid tabGrid = new Grid
            {
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.Start
            };
            tabGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });
            tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });
            tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });
            tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });

            PayYue = new StackLayout { Orientation = StackOrientation.Vertical };
            PayYue.Children.Add(new Image { HeightRequest = 25, Source = "FF1.png" });
            StackLayout payButtons = new StackLayout { Padding = new Thickness(15, 0, 15, 0) };
            FFbtnr = new Image { Source = "mianffr.png", WidthRequest = 45, HeightRequest = 23, Aspect = Aspect.AspectFit };
            payButtons.Children.Add(FFbtnr);
            FFbtnw = new Image { Source = "mianffw.png", WidthRequest = 45, HeightRequest = 23, IsVisible = false, Aspect = Aspect.AspectFit };
            payButtons.Children.Add(FFbtnw);
            PayYue.Children.Add(payButtons);
            Grid.SetRow(PayYue, 0);
            Grid.SetColumn(PayYue, 0);
            tabGrid.Children.Add(PayYue);

            FriendYue = new StackLayout { Orientation = StackOrientation.Vertical };
            FriendYue.Children.Add(new Image { HeightRequest = 25, Source = "AA1.png" });
            StackLayout friendButtons = new StackLayout { Padding = new Thickness(15, 0, 15, 0) };
            Friendbtnr = new Image { Source = "mianyqr.png", WidthRequest = 45, HeightRequest = 23, IsVisible = false, Aspect = Aspect.AspectFit };
            friendButtons.Children.Add(Friendbtnr);
            Friendbtnw = new Image { Source = "mianyqw.png", WidthRequest = 45, HeightRequest = 23, Aspect = Aspect.AspectFit };
            friendButtons.Children.Add(Friendbtnw);
            FriendYue.Children.Add(friendButtons);
            Grid.SetRow(FriendYue, 0);
            Grid.SetColumn(FriendYue, 1);
            tabGrid.Children.Add(FriendYue);

            Singer = new StackLayout { Orientation = StackOrientation.Vertical };
            Singer.Children.Add(new Image { HeightRequest = 25, Source = "MF1.png" });
            StackLayout singerButtons = new StackLayout { Padding = new Thickness(15, 0, 15, 0) };
            Singerbtnr = new Image { Source = "miangsr.png", WidthRequest = 45, HeightRequest = 23, IsVisible = false, Aspect = Aspect.AspectFit };
            singerButtons.Children.Add(Singerbtnr);
            Singerbtnw = new Image { Source = "miangsw.png", WidthRequest = 45, HeightRequest = 23, Aspect = Aspect.AspectFit };
            singerButtons.Children.Add(Singerbtnw);
            Singer.Children.Add(singerButtons);
            Grid.SetRow(Singer, 0);
            Grid.SetColumn(Singer, 2);
            tabGrid.Children.Add(Singer);

            Business = new StackLayout { Orientation = StackOrientation.Vertical };
            Business.Children.Add(new Image { Source = "SJ1.png", HeightRequest = 25 });
            StackLayout businessButtons = new StackLayout { Padding = new Thickness(15, 0, 15, 0) };
            YYSJr = new Image { Source = "miansjr.png", WidthRequest = 45, HeightRequest = 23, IsVisible = false, Aspect = Aspect.AspectFit };
            businessButtons.Children.Add(YYSJr);
            YYSJw = new Image { Source = "miansjw.png", WidthRequest = 45, HeightRequest = 23, Aspect = Aspect.AspectFit };
            businessButtons.Children.Add(YYSJw);
            Business.Children.Add(businessButtons);
            Grid.SetRow(Business, 0);
            Grid.SetColumn(Business, 3);
            tabGrid.Children.Add(Business);

            m.Children.Add(tabGrid);
            #endregion

            #region 地图区域
            StackLayout mapArea = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("#ebebeb"),
                Padding = new Thickness(0, 1, 0, 0)
            };
            RelativeLayout mapRelative = new RelativeLayout { BackgroundColor = Color.White };

            mapContainer = new StackLayout();
            mapRelative.Children.Add(mapContainer,
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
                heightConstraint: Constraint.RelativeToParent(parent => parent.Height));

            listContainer = new StackLayout { IsVisible = false };
            mapRelative.Children.Add(listContainer,
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
                heightConstraint: Constraint.RelativeToParent(parent => parent.Height));

            MapAndList = new Image
            {
                Source = "maptolist.png",
                StyleClass = new List<string> { "HorizontalRule" }
            };
            mapRelative.Children.Add(MapAndList,
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0.88),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height * 0.001),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0.1),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height * 0.1));

            locations = new Image { Source = "microphone.png", HeightRequest = 20, WidthRequest = 20 };
            mapRelative.Children.Add(locations,
                Constraint.RelativeToParent(parent => parent.Width * 0.5 - 25),
                Constraint.RelativeToParent(parent => parent.Height * 0.5 - 25));

            MapUnsettledList = new Image
            {
                Source = "maptoUnsettledPersonnellist.png",
                IsVisible = false,
                StyleClass = new List<string> { "HorizontalRule" }
            };
            mapRelative.Children.Add(MapUnsettledList,
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0.88),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height * 0.1),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0.1),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height * 0.1));

            ButtonUnsettledList = new Label
            {
                TextColor = Color.Black,
                FontSize = 8,
                IsVisible = false
            };
            mapRelative.Children.Add(ButtonUnsettledList,
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0.92),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height * 0.14),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0.03),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height * 0.02));

            OrderContainer = new StackLayout { IsVisible = false };
            mapRelative.Children.Add(OrderContainer,
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
                heightConstraint: Constraint.RelativeToParent(parent => parent.Height));

            RoadLocation = new Image { Source = "maplocation.png" };
            mapRelative.Children.Add(RoadLocation,
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0 + 5),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height - 120),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Width * 0.1),
                Constraint.RelativeToView(mapContainer, (parent, view) => view.Height * 0.1));

            numStack = new RelativeLayout { IsVisible = false, HeightRequest = 30, WidthRequest = 30 };
            numStack.Children.Add(new Image { Source = "qipao.png", Aspect = Aspect.AspectFit },
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
                heightConstraint: Constraint.RelativeToParent(parent => parent.Height));
            numLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Gray,
                Text = "",
                FontSize = 20
            };
            numStack.Children.Add(numLabel,
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width),
                heightConstraint: Constraint.RelativeToParent(parent => parent.Height * 0.9));
            mapRelative.Children.Add(numStack,
                Constraint.RelativeToParent(parent => parent.Width - 70),
                Constraint.RelativeToParent(parent => parent.Height - 110));

            subYueBtn = new RadiusButton { Text = "发布邀约" };
            subYueBtn.Clicked += SubYueBtn_OnClicked;
            object actionStyle;
            if (Resources == null || !Resources.TryGetValue("ButtonStyle_Action", out actionStyle))
                actionStyle = Application.Current.Resources["ButtonStyle_Action"];
            subYueBtn.Style = (Style)actionStyle;
            mapRelative.Children.Add(subYueBtn, (Constraint)null);

            mapArea.Children.Add(mapRelative);
            m.Children.Add(mapArea);
            #endregion

            Content = m;
        }
    }
}
