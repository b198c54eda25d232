/*
 * Builds a bottom card that shows one dating demand's details and lets the servant start the
 * order. The constructor fetches the details synchronously through ICustomerDemandService, lays
 * out avatar, name, place, time and price, and wires only the first button to a handler. It also
 * works on two views owned by the caller: if the date is more than an hour away, it hides the
 * order layout and shows the caller's button. Clicking the red button reports the start and swaps
 * the caller's layout contents for the card built by ServicePersonnelEndPage.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Newtonsoft.Json;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{    
    public partial class ServicePersonnelPage : ContentPage
    {
        /// <summary>
        /// Caller's layout, cast to StackLayout both here and in btnclick, so it must really be
        /// one; its children are replaced after a successful start.
        /// </summary>
        View view;
        /// <summary>
        /// Caller's button, made visible when the date is still more than an hour off.
        /// </summary>
        View btnn;
        int demandid;
        /// <summary>
        /// The demand id serves both as demandId for the details request and as orderID for the
        /// start request.
        /// </summary>
        public ServicePersonnelPage(View order, View  btnt ,int id)
        {
            this.view = order;
            this.demandid = id;
            this.btnn = btnt;
            InitializeComponent();
 
            DatingDemandDetailsRequestModel requestModel = new DatingDemandDetailsRequestModel();
            requestModel.demandId = demandid;
            // The details call is synchronous, so the page is not built until it returns.
            DatingDemandDetailsReturnModel responseModel = DependencyService.Get<ICustomerDemandService>().DemandDetails(requestModel);
            // With the integer overload, alpha 60 of 255 gives a translucent black backdrop over
            // the page behind.
            BackgroundColor = Color.FromRgba(0, 0, 0, 60);
            Content.BackgroundColor = Color.FromRgba(0, 0, 0, 60);
            // Alpha 0 keeps this outer panel invisible, so only the white inner card shows against
            // the dimmed backdrop.
            StackLayout stack = new StackLayout()
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = 360,
                BackgroundColor = Color.FromRgba(255, 255, 255, 0)
            };
            StackLayout stack1 = new StackLayout()
            {
                BackgroundColor = Color.FromRgba(255, 255, 255, 255),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(5, 5, 5, 5)
            };
            stack.Children.Add(stack1);
            Image image = new Image()
            {
                BackgroundColor = Color.Green,
                Margin = new Thickness(0, -40, 0, 0),
                Source = PropertiesHelper.GetHeadImage(
                        responseModel.HeadPicPath,
                         responseModel.DemandSex),
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 80
            };
            stack1.Children.Add(image);
            Label cusname = new Label()
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = 10,
                FontSize = 20,
                Text = responseModel.nickName,
            };
            Label cusdress = new Label()
            {
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.Center,
                Text = "地点：" + responseModel.datingAddress
            };
            Label gotime = new Label()
            {
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.Center,
                Text = "时间：" + responseModel.datingTime
            };
            Label money = new Label()
            {
                FontSize = 20,
                Margin = 10,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.FromRgba(255, 70, 84, 153),
                Text = responseModel.totalPrice
            };
            stack1.Children.Add(cusname);
            stack1.Children.Add(cusdress);
            stack1.Children.Add(gotime);
            stack1.Children.Add(money);
            Button button = new Button()
            {
                Margin = new Thickness(20, 0, 20, 0),
                HeightRequest = 50,
                Text = "结束约会",
                BackgroundColor = Color.Red,
                VerticalOptions = LayoutOptions.End,
            };
            Button button1 = new Button()
            {
                Margin = new Thickness(20, 0, 20, 0),
                HeightRequest = 40,
                Text = "申请退单",
                BackgroundColor = Color.FromRgba(178, 192, 201, 178),
                VerticalOptions = LayoutOptions.End,
            };
            stack1.Children.Add(button);
            stack1.Children.Add(button1);
            button.Clicked += new EventHandler(btnclick);
            // Replaces the XAML-loaded content, so anything declared in the markup is no longer
            // shown.
            Content = stack;


            // Example: a date three hours ahead gives TotalHours ≈ 3, hiding the order layout;
            // thirty minutes ahead gives 0.5 and changes nothing. A time string that cannot be
            // parsed throws FormatException here.
            if ((Convert.ToDateTime(responseModel.datingTime) - DateTime.Now).TotalHours > 1)
            {
                StackLayout order1 = view as StackLayout;
                Button Btn = btnn as Button;
                order1.IsVisible = false;
                Btn.IsVisible = true;
            }
        }
        void btnclick(object sender, EventArgs e)
        {
            try
            {
                ServantOrderStartModel model = new ServantOrderStartModel();
                model.orderID = demandid;
                // The start request is sent before the layout is touched, so a failure here leaves
                // the caller's layout as it was.
                DependencyService.Get<ICustomerDemandService>().ServantOrderStart(model);
                var order1 = view as StackLayout;
                // If the end page's constructor throws, the layout stays empty, since the
                // exception is caught below with nothing restored.
                order1.Children.Clear();
                order1.Children.Add(new ServicePersonnelEndPage(view, btnn, demandid).Content);
            }
            catch (Exception)
            {              
            }
        }
    }
}
