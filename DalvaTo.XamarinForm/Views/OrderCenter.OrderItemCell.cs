using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using Newtonsoft.Json;
using System.Net.Http;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// 订单中心页面
    /// </summary>
    public partial class OrderCenter : ContentPage
    {
        /// <summary>
        /// 订单列表项模板
        /// </summary>
        internal ViewCell CreateOrderItemCell()
        {
            // A new cell tree is built for every call, so each list row gets its own controls and
            // event subscriptions.
            var cell = new ViewCell();
            var content = new ContentView { BackgroundColor = Color.White };
            var root = new StackLayout { Orientation = StackOrientation.Vertical };

            // 下单时间与状态
            var header = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 50,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var timeLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(10, 0, 0, 0),
                Style = FindStyle("LabelStyle_Common")
            };
            // Formats the order time to minutes, for example 2 March, 09:05 shows as "...-03-02
            // 09:05"; seconds are dropped.
            timeLabel.SetBinding(Label.TextProperty, new Binding("GenerateTime", stringFormat: "{0:yyyy-MM-dd HH:mm}"));
            header.Children.Add(timeLabel);
            var statusLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 0, 10, 0),
                Style = FindStyle("LabelStyle_Common")
            };
            statusLabel.SetBinding(Label.TextProperty, new Binding("DetailStatu"));
            header.Children.Add(statusLabel);
            root.Children.Add(header);

            root.Children.Add(new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F0F1EB")
            });

            // 订单信息
            var body = new StackLayout { Orientation = StackOrientation.Horizontal, HeightRequest = 110 };
            var info = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(10, 0, 0, 0)
            };
            info.Children.Add(CreateInfoRow("商家名称：", "BussnessName", true));
            info.Children.Add(CreateInfoRow("包房：", "RoomName", true));
            info.Children.Add(CreateInfoRow("地点：", "AddressView", true));
            info.Children.Add(CreateInfoRow("联系电话", "ContactNumber", false));
            body.Children.Add(info);

            body.Children.Add(new BoxView
            {
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 1,
                HeightRequest = 100,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.FromHex("#F0F1EB")
            });

            var priceLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            priceLayout.Children.Add(new Label { Text = "￥", Style = FindStyle("LabelStyle_Large") });
            var priceLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Style = FindStyle("LabelStyle_Common")
            };
            // "f2" always shows two decimals, so a price of 88 shows as "88.00" next to the
            // currency sign.
            priceLabel.SetBinding(Label.TextProperty, new Binding("Price", stringFormat: "{0:f2}"));
            priceLayout.Children.Add(priceLabel);
            body.Children.Add(priceLayout);
            root.Children.Add(body);

            root.Children.Add(new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F0F1EB")
            });

            // 操作按钮
            var buttons = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 50
            };

            var chargeBackButton = new Button
            {
                Text = "退款申请",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#FF4655"),
                HeightRequest = 35,
                WidthRequest = 120
            };
            // The button's BindingContext is replaced by the item's ChargeBackInfo, so the click
            // handler receives that value rather than the whole order through the sender's
            // BindingContext.
            chargeBackButton.SetBinding(BindableObject.BindingContextProperty, new Binding("ChargeBackInfo"));
            chargeBackButton.Clicked += ButtonChargeBack_OnClicked;
            // This binding is set after BindingContext was rebound, so "IsShowBtn" is resolved
            // against ChargeBackInfo, not against the order item.
            chargeBackButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowBtn"));
            buttons.Children.Add(chargeBackButton);

            var deleteButton = new Button
            {
                Text = "删除订单",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#FF4655"),
                HeightRequest = 35,
                WidthRequest = 120
            };
            // The delete handler gets DeleteBtnInfo as the button's BindingContext; the IsShowBtn
            // binding below is therefore resolved against DeleteBtnInfo as well.
            deleteButton.SetBinding(BindableObject.BindingContextProperty, new Binding("DeleteBtnInfo"));
            deleteButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowBtn"));
            deleteButton.Clicked += ButtonDelete_OnClicked;
            buttons.Children.Add(deleteButton);

            var detailButton = new Button
            {
                Text = "查看详情",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#4ECEBF"),
                HeightRequest = 35,
                WidthRequest = 120
            };
            // The details button carries only the OrderId as its BindingContext, which is what the
            // details handler receives.
            detailButton.SetBinding(BindableObject.BindingContextProperty, new Binding("OrderId"));
            detailButton.Clicked += BusinessRoomOrderDetailed_OnClicked;
            buttons.Children.Add(detailButton);
            root.Children.Add(buttons);

            // A 20-unit tinted spacer separates consecutive orders in the list.
            root.Children.Add(new StackLayout
            {
                HeightRequest = 20,
                BackgroundColor = Color.FromHex("#F1F4FB")
            });

            content.Content = root;
            cell.View = content;
            return cell;
        }

        /// <summary>
        /// Builds one "title: value" row; the title is fixed text and the value is bound to the
        /// property named by path on the row's BindingContext.
        /// </summary>
        private StackLayout CreateInfoRow(string title, string path, bool alignValue)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            row.Children.Add(new Label
            {
                Text = title,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Style = FindStyle("LabelStyle_Large")
            });
            var valueLabel = new Label { Style = FindStyle("LabelStyle_Common") };
            // Only rows with alignValue set get centred, end-aligned values; the contact number
            // row keeps the label's default options.
            if (alignValue)
            {
                valueLabel.VerticalOptions = LayoutOptions.Center;
                valueLabel.HorizontalOptions = LayoutOptions.End;
            }
            valueLabel.SetBinding(Label.TextProperty, new Binding(path));
            row.Children.Add(valueLabel);
            return row;
        }

#if REPEATED_FINDSTYLE // OrderCenter.cs holds the same FindStyle
        /// <summary>
        /// Looks up a style first in this page's resources, then in the application's; returns null
        /// when the key is missing in both or the entry is not a Style, leaving the label with its
        /// default look.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            // The page's own resources take precedence, so a page-level style overrides an
            // application-level one with the same key.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
#endif
    }
}
