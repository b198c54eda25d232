/*
 * Shows one order's details and a list of its participants, with buttons to pay, request a
 * chargeback or rate each one. Every time the page appears, Init fetches the order through the
 * order service, formats its display text and turns each participant into a row model. While
 * building rows, GetButtonColor records each row's button state in btnStatuslist and buttBtnEnum.
 * ButtonEnd_OnClicked later reads btnStatuslist to decide whether a tap starts payment.
 * BtuClickEnd confirms the payment, ends the order through the demand service and opens the
 * assessment page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using SQLite;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{

	public partial class MyOrders : ContentPage
	{
		/// <summary>
		/// Both services are resolved from DependencyService in the constructor.
		/// </summary>
		private readonly IOrderCenterService _orderService = null;
		private readonly ISysParaService _sysParaService = null;
		private OrderStatus orderStatus;
		private OrderCenterOrderType _orderCenterOrderType;
		/// <summary>
		/// 当前页面数据
		/// </summary>
		private OrderDetailModel list = new OrderDetailModel();
		/// <summary>
		/// cell上面按钮状态
		/// </summary>
		private List<status> btnStatuslist = new List<status>();

		/// <summary>
		/// Order id passed to the constructor and reused by every reload in OnAppearing.
		/// </summary>
		private int _id;

		/// <summary>
		/// 订单类型
		/// </summary>
		private OrderCenterOrderType _OrderType;
		/// <summary>
		/// Per-row button states, filled by GetButtonColor; only 确认付款 leads to an action on tap.
		/// </summary>
		enum BtnEnum
		{
			等待中,
			等待结束,//前面按钮//订单约会中
			确认付款,//后面按钮 v
			已结束,//后面v
			退款申请中,
			退款完成//退款完成
		}

		/// <summary>
		/// Links a participant row's ID to the button state recorded for it.
		/// </summary>
		class status
		{
			public BtnEnum btnStatus { get; set; }
			public int id { get; set; }
		}

		/// <summary>
		/// Holds the state chosen by the most recent GetButtonColor call, so the row being built
		/// can copy it into StatuBtn.
		/// </summary>
		private BtnEnum buttBtnEnum;
		
		/// <summary>
		/// Only stores the arguments and resolves the services; no data is loaded until OnAppearing
		/// calls Init.
		/// </summary>
		public MyOrders(int id, OrderCenterOrderType OrderType)
		{
			_id = id;
			_OrderType = OrderType;
			_orderService =
				DependencyService.Get<IOrderCenterService>();
			_sysParaService =
				DependencyService.Get<ISysParaService>();
			_orderCenterOrderType = OrderType;
			InitializeComponent();
		}

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="id"></param>
		/// <param name="OrderType"></param>
		private void Init(int id, OrderCenterOrderType OrderType)
		{
			// Clears the states from the previous load, because rows are rebuilt on every
			// appearance.
			btnStatuslist.Clear();
			list = _orderService.MyCenterOrderDetail(id);
			string strtime = list.datingTime.ToString("MM-dd HH:mm");
			list.timenn = strtime;
			list.SimplePrice += list.totalPrice + "元/人";
			list.Number += list.num + "人";
			// A missing height, job or style is shown as 不限; a height that is present gets a cm
			// suffix.
			if (list.Condition.height!=null)
			{
				list.Condition.height += "cm";
			}
			else
			{
				list.Condition.height = "不限";
			}
			if (list.Condition.job == null)
			{
				list.Condition.job = "不限";
			}
			if (list.Condition.style == null)
			{
				list.Condition.style = "不限";
			}
			// Select is lazy, so GetButtonColor runs and btnStatuslist fills only when the
			// ListView enumerates ItemsSource.
			IEnumerable<OrderDetailViewModel> vml = list.OrderUserList.Select(o => new OrderDetailViewModel
			{
				HeadImage = o.HeadImage,//图片
				CircleImage = o.CircleHeadImage,
				Name = o.Name,
				StrTime = GetTimeSpan(o.EndTime),//等距离时间
				UserStatus = EnumDefine.NameOf(o.OrderRecordStatus),
				Detail = new OrderDetailViewModelBackData
				{
					ID = o.ID,
					Color = GetButtonColor(o.OrderRecordStatus, o.ID, o.ResponseIsEnd, OrderType),
                    TextColor= GetButtonColor(o.OrderRecordStatus, o.ID, o.ResponseIsEnd, OrderType)== "#ff4654"?
                               "#ffffff": 
                               "#000000",
                    StatuBtn = buttBtnEnum.ToString()
				},

				ChargeBackContext = new ChargeBackBtn
				{
					ID = o.ID,
					isvisible = list.datingType == DatingType.Public && OrderType == OrderCenterOrderType.需求订单 && (o.PayStatus == OrderPayStatus.已预约已支付 || o.PayStatus == OrderPayStatus.已撮合) && o.OrderRecordStatus != OrderRecordStatu.退款中 && !(o.OrderRecordStatus == OrderRecordStatu.退款成功),
					Price = o.Price,
					datingTime = list.datingTime,
					PayStatus = o.PayStatus
				},
				RatingBtn = new RatingBtnModel
				{
					OrderId = o.ID,
					IsVisible = OrderType == OrderCenterOrderType.需求订单 && !o.DemandHasRating && o.OrderRecordStatus == OrderRecordStatu.订单结束
				}
			});
			MyOrderListView.ItemsSource = vml;
			BindingContext = list;
		}

		private void ButtonEnd_OnClicked(object sender, EventArgs e)
		{
			Button btn = (Button)sender;
			OrderDetailViewModelBackData dd = (OrderDetailViewModelBackData)btn.BindingContext;
			// Uses the first state recorded for this row's ID; if none is recorded, the tap does
			// nothing.
			status statu = btnStatuslist.FirstOrDefault(f => f.id == dd.ID);
			if (statu != null)
			{
				BtnEnum btn1 = statu.btnStatus;
				switch (btn1)
				{
					case BtnEnum.等待中:
						break;
					case BtnEnum.等待结束:
						break;
					case BtnEnum.确认付款:
						BtuClickEnd(dd);
						break;
					case BtnEnum.已结束:
						break;
					case BtnEnum.退款申请中:
						break;
					case BtnEnum.退款完成:
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// 结束
		/// </summary>
		/// <param name="dd"></param>
		/// <returns></returns>
		private async void BtuClickEnd(OrderDetailViewModelBackData dd)
        {
            bool isSave = await DisplayAlert(GlobalVariable.prompt, "您确定要付款吗?", "确定", "取消");
            if (isSave)
            {
                DemandOrderEndModel model = new DemandOrderEndModel();
                model.OrderID = dd.ID;

                ICustomerDemandService customerDemandService = DependencyService.Get<ICustomerDemandService>();
                DemandOrderEndResponseModel responseModel = customerDemandService.DemandOrderEnd(model);

                string NewTypeStr = string.Empty;
                // The appeal deadline is the end time plus MoneyLockTime hours; for example, an
                // end at 10:00 with 24 hours allowed gives 10:00 the next day.
                var timed = responseModel.EndTime.AddHours(responseModel.MoneyLockTime);

                NewTypeStr = timed.ToString("yyyy年MM月dd日 HH时mm分");

                await DisplayAlert(GlobalVariable.prompt, "成功结束,如您对此次订单有疑问，可在退单界面于" + NewTypeStr + "前对此订单进行申诉。", "确定");

				// Opens the rating page for this order once the user has closed the success alert.
				PropertiesHelper.PushPage(this, new AssessPage(dd.ID));
			}

        }
		/// <summary>
		/// 获取按钮颜色并记录按钮状态
		/// </summary>
		/// <param name="Status"></param>
		/// <param name="id"></param>
		/// <param name="ResponseIsEnd"></param>
		/// <param name="OrderType"></param>
		/// <returns></returns>
		private string GetButtonColor(OrderRecordStatu Status, int id, bool ResponseIsEnd, OrderCenterOrderType OrderType)
		{
			// Grey is the default; if the status matches none of the branches, no state is
			// recorded and grey is returned.
			string backdroundColor = "#ebebeb";

			if (Status == OrderRecordStatu.等待中 || Status == OrderRecordStatu.订单开始)//进行中0 1
			{
				// While an order is waiting or in progress, only a demand order gets the red pay
				// button; other order types get a grey waiting state.
				if (OrderType == OrderCenterOrderType.需求订单)
				{
					btnStatuslist.Add(new status() { id = id, btnStatus = BtnEnum.确认付款 });
					buttBtnEnum = BtnEnum.确认付款;
					backdroundColor = "#ff4654";
				}
				else
				{
					btnStatuslist.Add(new status() { id = id, btnStatus = BtnEnum.等待结束 });
					buttBtnEnum = BtnEnum.等待结束;
					backdroundColor = "#ebebeb";
				}
			}
			else if (Status == OrderRecordStatu.订单结束)//已结束2
			{
				btnStatuslist.Add(new status() { id = id, btnStatus = BtnEnum.已结束 });
				buttBtnEnum = BtnEnum.已结束;
				backdroundColor = "#ebebeb";
			}
			else if (Status == OrderRecordStatu.退款中)//退款申请中3
			{
				btnStatuslist.Add(new status() { id = id, btnStatus = BtnEnum.退款申请中 });
				buttBtnEnum = BtnEnum.退款申请中;
				backdroundColor = "#ebebeb";
			}
			else if (Status == OrderRecordStatu.退款成功)//退款成功4
			{
				btnStatuslist.Add(new status() { id = id, btnStatus = BtnEnum.退款完成 });
				buttBtnEnum = BtnEnum.退款完成;
				backdroundColor = "#ebebeb";
			}

			return backdroundColor;
		}
		/// <summary>
		/// 相隔时间
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		private string GetTimeSpan(DateTime? time)
		{

			string strTime = "";

			if (time.HasValue)
			{
				// Elapsed time is reported in its largest whole unit: 1 day 3 hours gives 1天前, 2
				// hours 5 minutes gives 2小时前, and anything shorter gives minutes; a null time
				// gives an empty string.
				TimeSpan t1 = System.DateTime.Now - time.Value;
				if (t1.Days > 0)
				{
					strTime = strTime + t1.Days + "天前";
				}
				else if (t1.Hours > 0)
				{
					strTime = strTime + t1.Hours + "小时前";
				}
				else
				{
					strTime = strTime + t1.Minutes + "分钟前";
				}
			}

			return strTime;
		}
		/// <summary>
		/// 退单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void ChargeBack_OnClicked(object sender, EventArgs e)
		{
			Button btn = (Button)sender;
			ChargeBackBtn dd = (ChargeBackBtn)btn.BindingContext;

			PropertiesHelper.PushPage(this, new ChargeBackPage(dd.ID));
		}
		/// <summary>
		/// 评价
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void Rating_OnClicked(object sender, EventArgs e)
		{
			Button btn = (Button)sender;
			RatingBtnModel dd = (RatingBtnModel)btn.BindingContext;
			PropertiesHelper.PushPage(this, new AssessPage(dd.OrderId));
		}
		/// <summary>
		/// 每次加载
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Reloading here refreshes the list when the user comes back from a pushed page such
			// as the chargeback or rating page.
			Init(_id,_OrderType);
		}
	}
}
