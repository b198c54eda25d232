/*
 * Builds a bottom-anchored overlay card in code that shows a demand's inviter, price, time,
 * address and a running clock, and lets the servant confirm that the date has started. Both
 * constructors store the host layout, the button to reveal and the order id, then call load. load
 * fetches the demand details synchronously, builds the UI, wires taps on the avatar and call icon,
 * and starts the timer loop. timer and Btn_Clicked share the endt flag: the loop runs while it is
 * true, and confirming a start clears it before the order is checked. A successful start hides the
 * passed-in view and shows the passed-in button.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class ServicePersonnelEndPage : ContentPage
    {
		IHelperService _helperService;
		/// <summary>
		/// Host layout that Btn_Clicked casts to StackLayout and hides once the start succeeds.
		/// </summary>
		View view;
		/// <summary>
		/// Button that Btn_Clicked casts to Button and makes visible once the start succeeds.
		/// </summary>
		View btn;
		int orderid;
		int demandid;
		/// <summary>
		/// Whole minutes on the clock; the label shows tion / 60 as hours and tion % 60 as minutes.
		/// </summary>
		int tion;
		int seconds;
		/// <summary>
		/// Keeps the timer loop running while true; load sets it and Btn_Clicked clears it.
		/// </summary>
		bool endt;
		bool responseIsStart;
		DateTime? responseStartTime;
		Label lb4 = new Label();
		/// <summary>
		/// Step added to seconds on each tick: 1 counts elapsed time up, -1 counts down to the
		/// start.
		/// </summary>
		int seed = 1;
        /// <summary>
        /// This overload leaves demandid at its default of 0, and load sends that value in the
        /// details request.
        /// </summary>
        public ServicePersonnelEndPage(View order,View btn, int id)
        {
			view = order;
			this.btn = btn;
            orderid = id;
			load();
        }
        public ServicePersonnelEndPage(View order, View btn, int id, int demandID)
        {
            view = order;
			orderid = id;
			demandid = demandID;
			this.btn = btn;
			load();
        }
		public void load()
		{
			InitializeComponent();
			// The helper service is fetched before any tap handler runs, because the call-icon
			// handler uses it.
			_helperService = DependencyService.Get<IHelperService>();


            var model = new DatingDemandDetailsRequestModel();
            model.demandId = demandid;
            // The fetch is synchronous, and every label below reads from its result.
            var DemandDetails = DependencyService.Get<ICustomerDemandService>().DemandDetails(model);
			// An alpha of 60 out of 255 dims the page behind the card rather than hiding it.
			this.BackgroundColor = Color.FromRgba(0, 0, 0, 60);
			StackLayout st = new StackLayout();
			st.VerticalOptions = LayoutOptions.EndAndExpand;
			st.HeightRequest = 370;

			st.BackgroundColor = Color.FromRgba(255, 255, 255, 0);
			StackLayout st1 = new StackLayout();
			st1.BackgroundColor = Color.FromRgba(255, 255, 255, 255);
			st1.VerticalOptions = LayoutOptions.FillAndExpand;
			st1.Margin = new Thickness(5, 5, 5, 5);
			st.Children.Add(st1);
			Image img = new Image();

			var tap = new TapGestureRecognizer();
			tap.CommandParameter = img;
			// The profile is fetched when the avatar is tapped, not when the page is built, and
			// then pushed onto the main navigation stack.
			tap.Command = new Command((object o) =>
			{
				CustomerPersonalInfoResponseModel info = DependencyService.Get<ICustomerInfoService>().ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel() { Uid = DemandDetails.DemandUserId });
				App.mainPage.Navigation.PushAsync(new Profile_View(info, demandid));
			});
			img.GestureRecognizers.Add(tap);
			if (!string.IsNullOrEmpty(DemandDetails.CirclePicPath)) {
				img.BackgroundColor = Color.White;
			}
			// The negative top margin lifts the avatar 40 units above the card's top edge.
			img.Margin =new Thickness(0, -40, 0, 0);
                              
			img.Source =(ImageSource) PropertiesHelper.GetHeadImage(DemandDetails.CirclePicPath, DemandDetails.DemandSex);
			img.HorizontalOptions = LayoutOptions.CenterAndExpand;
			img.Aspect = Aspect.AspectFit;
			img.HeightRequest = 80;
			img.WidthRequest = 80;
			Image im = new Image();
			im.VerticalOptions = LayoutOptions.EndAndExpand;
			im.HorizontalOptions = LayoutOptions.End;
			im.Aspect = Aspect.AspectFit;
			im.HeightRequest = 30;
			im.WidthRequest = 30;
			im.Margin =new Thickness(20,0,0,0);
			im.Source = "call.png";
			var taps = new TapGestureRecognizer();
			taps.CommandParameter = im;
			taps.Command = new Command((object o) =>
			 {
				 string tel = DemandDetails.PhoneNumber;
				 // Dialing is skipped when the demand has no phone number.
				 if (!string.IsNullOrEmpty(tel))
				 {
					 _helperService.dialPhone(tel);
				 }
			 });
			im.GestureRecognizers.Add(taps);
			st1.Children.Add(img);
			StackLayout s1 = new StackLayout();
			s1.Orientation = StackOrientation.Horizontal;
			s1.HorizontalOptions = LayoutOptions.FillAndExpand;
			s1.Margin =new Thickness(0,10,0,5);
			Label category = new Label();
			category.HorizontalOptions = LayoutOptions.Center;
			category.VerticalTextAlignment = TextAlignment.Center;
			category.FontSize = 15;
			category.Text = DemandDetails.nickName;
			Label da = new Label();
			da.HorizontalOptions = LayoutOptions.Center;
			da.VerticalTextAlignment = TextAlignment.Center;
			da.FontSize = 15;
			da.WidthRequest = 100;
			da.Text = "邀约者：";
			var s2 = new StackLayout();
			s2.Orientation = StackOrientation.Horizontal;
			s2.HorizontalOptions = LayoutOptions.FillAndExpand;
            s2.Margin = new Thickness(0, 5, 0, 5);
			var s5 = new StackLayout();
			s5.Orientation = StackOrientation.Horizontal;
			s5.HorizontalOptions = LayoutOptions.FillAndExpand;
			s5.Margin = new Thickness(0, 5, 0, 5);
			Label dis = new Label();
			dis.FontSize = 15;
			dis.HorizontalOptions = LayoutOptions.Center;
			dis.Text = DemandDetails.datingAddress;


			Label time = new Label();
			time.FontSize = 15;
			time.HorizontalOptions = LayoutOptions.Center;
			time.Text = DemandDetails.datingTime.ToString("yyyy-MM-dd HH:mm");
			Label da2 = new Label();
			da2.FontSize = 15;
			da2.HorizontalOptions = LayoutOptions.Center;
			da2.WidthRequest = 100;
			da2.Text = "时间：";
            s2.Children.Add(da2);
			s2.Children.Add(time);
            s5.Children.Add(dis);
			StackLayout s4 = new StackLayout();
			s4.Orientation = StackOrientation.Horizontal;
			s4.HorizontalOptions = LayoutOptions.FillAndExpand;
			Label category2 = new Label();

			category2.TextColor = Xamarin.Forms.Color.Gray;
			category2.HorizontalOptions = LayoutOptions.Center;
			category2.VerticalTextAlignment = TextAlignment.Center;
			category2.VerticalOptions= LayoutOptions.Center;
			category2.WidthRequest = 100;
			category2.Text = "约会时长：";
			category2.FontSize = 15;
            category2.Margin = new Thickness(0, 10);

			// The dating time is kept so that timer can work out elapsed time again when the
			// countdown passes zero.
			responseStartTime = DemandDetails.datingTime;


			// For a future start the clock counts down. For example, a start 90 seconds away gives
			// tion 1, seconds 30 and seed -1.
			if (DemandDetails.datingTime> System.DateTime.Now)
			{
				var ts = responseStartTime.Value - DateTime.Now;
				tion = (int)ts.TotalMinutes;
				seconds = (int)ts.TotalSeconds % 60;
				category2.Text = "距离开始：";
				seed = -1;
			}
			else
			{
				// For a past start the clock counts up. For example, a start 125 seconds ago gives
				// tion 2, seconds 5 and seed 1.
				var ts = DateTime.Now - responseStartTime.Value;
				tion = (int)ts.TotalMinutes;
				seconds = (int)ts.TotalSeconds % 60;
				category2.Text = "约会时长：";
				seed = 1;
			}


			lb4.TextColor = Xamarin.Forms.Color.FromRgba(255, 70, 84, 153);
			lb4.HorizontalOptions = LayoutOptions.Center;
			lb4.VerticalTextAlignment = TextAlignment.Center;
			lb4.VerticalOptions = LayoutOptions.Center;
			// This placeholder is replaced on the first tick, about one second after load.
			lb4.Text = "0:0";
			lb4.FontSize = 20;
            lb4.Margin = new Thickness(0, 10);
			Label category3 = new Label();
			category3.TextColor = Xamarin.Forms.Color.Gray;
			category3.HorizontalOptions = LayoutOptions.Center;
			category3.VerticalTextAlignment = TextAlignment.Center;
			category3.VerticalOptions = LayoutOptions.Center;

			category3.Text = "小时";
			category3.FontSize = 15;
            category3.Margin = new Thickness(5, 10);
			s4.Children.Add(category2);
			s4.Children.Add(lb4);
			s4.Children.Add(category3);
			s1.Children.Add(da);
			s1.Children.Add(category);
			s1.Children.Add(im);
			Label ti = new Label();
			ti.FontSize = 18;
			ti.VerticalTextAlignment = TextAlignment.Center;
			ti.HorizontalOptions = LayoutOptions.Center;
			ti.TextColor = Xamarin.Forms.Color.FromRgba(255, 70, 84, 153);
			ti.Text = DemandDetails.totalPrice;

			Label da1 = new Label();
			da1.HorizontalOptions = LayoutOptions.Center;
			da1.VerticalTextAlignment = TextAlignment.Center;
			da1.FontSize = 15;
			da1.WidthRequest = 100;
			da1.Text = "邀约金额：";
			var s3 = new StackLayout();
			s3.Orientation = StackOrientation.Horizontal;
			s3.HorizontalOptions = LayoutOptions.FillAndExpand;
            s3.Margin = new Thickness(0, 5, 0, 5);
			s3.Children.Add(da1);
			s3.Children.Add(ti);
			Label ti1 = new Label();
			ti1.FontSize = 10;
			ti1.HorizontalOptions = LayoutOptions.Center;
            ti1.Text = "您好，对方已完成付款，请您准时赴约！";

			StackLayout s6 = new StackLayout();
			s6.HorizontalOptions = LayoutOptions.FillAndExpand;
			s6.VerticalOptions = LayoutOptions.FillAndExpand;
			s6.Margin = new Thickness(40, 5, 40, 5);
			// The rows stack top to bottom as inviter, price, time, clock and address.
			s6.Children.Add(s1);
			s6.Children.Add(s3);
			s6.Children.Add(s2);
            s6.Children.Add(s4);
            s6.Children.Add(s5);
			ScrollView sc = new ScrollView();
			sc.Content = s6;
			st1.Children.Add(sc);
			st1.Children.Add(ti1);
			Button btns = new Button();
			btns.Margin = new Thickness(20, 0, 20, 13);
			btns.HeightRequest = 50;
			btns.Text = "约会开始";
			btns.TextColor = Color.White;
			btns.BackgroundColor = Color.Red;
			btns.VerticalOptions = LayoutOptions.End;
			st1.Children.Add(btns);
			btns.Clicked += Btn_Clicked;

			this.Content = st;
			// endt must be true before timer is called, or the while loop would exit at once.
			endt = true;

			// timer is async void, so this call returns at its first await, and load finishes
			// while the loop keeps ticking on the UI context.
			timer(category2);
		}

        async void Btn_Clicked(object sender, EventArgs e)
        {
            try { 
			bool answer = await App.mainPage.DisplayAlert(GlobalVariable.prompt, "确定开始?", "确定", "取消");
			if (answer) {
				// endt is cleared before the order is checked, so the clock stops at its next tick
				// even when one of the status checks below rejects the start.
				endt = false;
                      
				//更改服务状态
				var model = new ServantOrderEndModel();
				model.orderID = orderid;
				// The service returns a sequence, and only its first record's status decides
				// whether the start may go ahead.
				var DemandDetails = DependencyService.Get<ICustomerDemandService>().ServantOrderEnd(model);
				if (DemandDetails.FirstOrDefault() == null) {
					await DisplayAlert(GlobalVariable.prompt, "查不到订单", "确定");
					return;
				}

				// Each of the three statuses below (refund requested, refunded, completed) blocks
				// the start with its own message and leaves the page as it is.
				if (DemandDetails.FirstOrDefault().OrderRecordStatus == EnumDefine.OrderRecordStatu.申请退款) {
					await DisplayAlert(GlobalVariable.prompt, "订单于退款申请中，无法开始", "确定");
					return;
				}

				if (DemandDetails.FirstOrDefault().OrderRecordStatus == EnumDefine.OrderRecordStatu.已退款) {
					await DisplayAlert(GlobalVariable.prompt, "订单已退款，无法开始", "确定");
					return;
				}

				if (DemandDetails.FirstOrDefault().OrderRecordStatus == EnumDefine.OrderRecordStatu.已完成) {
					await DisplayAlert(GlobalVariable.prompt, "订单已完成，无法开始", "确定");
					return;
				}

				var st = view as StackLayout;
				var btnst = btn as Button;

				// The main page is refreshed before the host layout is hidden and the reveal
				// button shown.
				App.mainPage.RefreshPage();
				st.IsVisible = false;
				btnst.IsVisible = true;

			}
            }catch(Exception)
            {
                
            }

		}




		/// <summary>
		/// Ticks about once a second through Task.Delay rather than reading the clock, so delays in
		/// scheduling add up over time. seconds and tion are updated in place, and lb4 is redrawn
		/// as hours:minutes:seconds.
		/// </summary>
		public async void timer(Label lb3)
		{

			while (endt)
				{


					await Task.Delay(1000);
					seconds += seed;
					// Counting up, reaching 60 seconds adds a minute and resets seconds to 0.
					// Counting down, reaching 0 takes a minute off and sets seconds to 60; for
					// example, tion 1 and seconds 1 becomes tion 0 and seconds 60.
					if (seconds >= 60 && seed == 1)
					{
					tion += seed;
						seconds = 0;
					}
					else if (seconds <= 0 && seed == -1)
					{
					tion += seed;
						seconds = 60;
					}
				// Once the countdown drops below zero minutes, the start has passed, so elapsed
				// time is taken again from responseStartTime and the clock switches to counting up
				// under a new caption.
				if (tion < 0)
				{
					var ts = DateTime.Now - responseStartTime.Value;
					tion = (int)ts.TotalMinutes;
					seconds = (int)ts.TotalSeconds % 60;
					lb3.Text = "约会时长";
					seed = 1;
				}

					var sm = ":";
					var sm1 = ":";
				// Minutes and seconds below 10 get a leading zero. For example, tion 65 and
				// seconds 7 show as 1:05:07.
				if (tion % 60 < 10)
				{
					sm = ":0";
				}
				if (seconds < 10)
				{
				sm1 = ":0";
				}
				lb4.Text = tion / 60 + sm + tion % 60 + sm1 + seconds;


		}

}
    }
}
