/*
 * Code-behind for a page that withdraws account balance to an Alipay account. The constructor
 * loads the balance from IShowAccountMsgService, works out the most that can be withdrawn, and
 * locks the account fields when an account is already bound. Taps and text events then keep the
 * amount entry limited to digits and dots. A withdrawal is sent either from the button handler
 * after a fee confirmation, or from the Alipay authorization callback; each path compares the
 * amount with MaxPrice before calling Withdrawal.
 */
using System;
using System.Text.RegularExpressions;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class WithdrawDepositPage : ContentPage
	{
		private readonly IShowAccountMsgService showAccountMsgService;
		/// <summary>
		/// Upper limit for a withdrawal, set once in the constructor and used by AllGetClick and
		/// every amount check.
		/// </summary>
		private decimal MaxPrice;
	    /// <summary>
	    /// Fee quoted in the confirmation prompt before a button-started withdrawal.
	    /// </summary>
	    private decimal _poundage;
		private String pricetext = "";
		/// <summary>
		/// Whether the entered account is treated as bound; sent with each request built from the
		/// Alipay or button path.
		/// </summary>
		private bool Binding;
		public WithdrawDepositPage ()
		{
		    showAccountMsgService = DependencyService.Get<IShowAccountMsgService>();
			InitializeComponent ();
		    var model = DependencyService.Get<IShowAccountMsgService>().ShowAccountBalance();
		    // With nothing pending and no pending fee, the pending-withdrawal rows are hidden.
		    if (model.Withdrawing.Withdrawing==0 && model.Withdrawing.Poundage==0)
		    {
                withdrawing.IsVisible = false;
                distance.IsVisible = false;
            }
		    // Pending amount and its fee are taken from the balance, the result is cut down (not
		    // rounded) to whole cents, and then the withdrawal fee is taken off. For example,
		    // balance 100.567, pending 10 and pending fee 1 give 89.567; times 100 is 8956.7, cut
		    // to 8956, giving 89.56; a fee of 2 leaves 87.56.
		    var canWithDraw =
		        ((int) ((model.Balance - model.Withdrawing.Withdrawing - model.Withdrawing.Poundage)*100)/100.0m) -
		        model.Poundage;
		    // A negative result is shown and used as 0, so any positive amount then fails the
		    // upper-limit check.
		    canWithDraw = canWithDraw < 0 ? 0 : canWithDraw;
		    model.Balance = canWithDraw;
		    MaxPrice = model.Balance;
		    _poundage = model.Poundage;
		    Price.Placeholder = "请输入您要提现的金额";
		    // Runs only after the available amount has been worked out, because from here the
		    // pending figure shown on the page includes its fee.
		    model.Withdrawing.Withdrawing = model.Withdrawing.Withdrawing + model.Withdrawing.Poundage;
		    BindingContext = model;
		    // An account and a real name that are both on file count as already bound, so both
		    // entries are filled in and locked.
		    if (!string.IsNullOrWhiteSpace(model.AmoutAccount) && !string.IsNullOrWhiteSpace(model.RealName))
		    {
		        BindingBtn.Checked = true;
		        Binding = true;
		        Pay.IsEnabled = false;
		        RealName.IsEnabled = false;
		        Pay.Text = model.AmoutAccount;
		        RealName.Text = model.RealName;
                BindingBtn.Text = "重新绑定";
            }
            else
		    {
		        Binding = false;
		        Pay.IsEnabled = true;
		        RealName.IsEnabled = true;
		    }

		    Pay.TextChanged += Input_Text_Changed;
            Price.TextChanged += Input_Text_Changed;
			// The command ignores its parameter; the tap only runs the handler.
			cancel.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(o => { CancelClick(); }), CommandParameter = cancel });
			allGet.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(o => { AllGetClick(); }), CommandParameter = allGet });
            Price.TextChanged += textchang;
            Price.Unfocused += Price_Unfocused;
        }

	    private void Input_Text_Changed(object sender, EventArgs e)
	    {
	        InputChanged();
	    }

        private void BindingBtn_Click(object sender, System.EventArgs e)
        {
            // Checked locks the account entries and marks the account as bound, and unchecking
            // unlocks them; the button text follows the state.
            if (BindingBtn.Checked)
            {
                //绑定支付宝
                Binding = true;
                BindingBtn.Text = "取消";
                Pay.IsEnabled = false;
                RealName.IsEnabled = false;
            }
            else
            {
                Binding = false;
                BindingBtn.Text = "绑定支付宝";
                Pay.IsEnabled = true;
                RealName.IsEnabled = true;
            }
        }

        private void InputChanged()
		{
		}

		public void CancelClick()
		{
			Price.Text = "";
		}

		public void AllGetClick()
		{
			// Fills in the full limit at two decimals, e.g. 87.56.
			Price.Text = MaxPrice.ToString("0.00");
		    InputChanged();
		}
		public async void payclick()
		{
			decimal price;
			decimal.TryParse(Price.Text, out price);
			if (String.IsNullOrWhiteSpace(Pay.Text))
			{
				await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请输入支付宝帐号", "确认");
				return;
			}
			if (string.IsNullOrWhiteSpace(Price.Text) || price == 0)
			{
				await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请输入提现金额", "确认");
				return;
			}
			// Both sides are rounded to two decimals before comparing, so with a limit of 87.56 an
			// input of 87.564 is accepted.
			if (Convert.ToDecimal(price.ToString("0.00")) > Convert.ToDecimal(MaxPrice.ToString("0.00")))
			{
				await App.mainPage.DisplayAlert(GlobalVariable.prompt, "提现金额不能大于最大余额", "确认");
				return;
			}
			var model = new WithdrawalRequstModel
			{
				money = Convert.ToDecimal(price.ToString("0.00")),
				RechargeType =  EnumDefine.CustomerRechargeType.Alipay,
				AmountAccount = Pay.Text
			};
		    
            var result =  DependencyService.Get<IShowAccountMsgService>().Withdrawal(model);
		    if (result.Success)
		    {
		        await App.mainPage.DisplayAlert(GlobalVariable.prompt, "提现成功", "确认");
		        PropertiesHelper.PopPage(this);
		    }
		    else
		    {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "提现失败，请检查输入", "确认");
            }
        }

		private void textchang(object sender, EventArgs e)
		{
			// Removes every character that is not a digit or a dot, e.g. "12a.3b" becomes "12.3".
			// Several dots are kept, and text such as "1.2.3" then fails to parse and is treated
			// as 0.
			Price.Text = Regex.Replace(Price.Text, "[^\\d\\.]*", "");
		}

		private async void Price_Unfocused(object sender, FocusEventArgs e)
		{
			try
			{
				// Empty text cannot be converted and leads to the error alert instead of a rounded
				// value.
				var price = Convert.ToDecimal(Price.Text);
				// decimal rounding rounds halves to even, so 2.345 becomes 2.34 and 2.355 becomes
				// 2.36.
				Price.Text = Math.Round(price, 2) + "";
			}
			catch (Exception ex)
			{
				await this.DisplayAlert(GlobalVariable.prompt, "请输入正确的提现金额", "确认");
			}
		}

        //提现到支付宝
        private void Button_OnClicked(object sender, EventArgs e)
        {
            var authInfo = showAccountMsgService.GetPayTreasureString();
            var service = DependencyService.Get<IPaymentService>();
            // Removing the handler before adding it keeps repeated taps from adding extra
            // subscriptions to the service; the outcome comes back through Service_OnPayFinished.
            service.OnPayFinished -= Service_OnPayFinished;
            service.OnPayFinished += Service_OnPayFinished;
            service.AliAuth(authInfo.Paystring);
        }

        /// <summary>
        /// Checks run in a fixed order (account, real name, non-zero amount, upper limit), and the
        /// first one that fails shows its alert and stops.
        /// </summary>
        private async void ButtonService_OnClicked(object sender, EventArgs e)
        {
            decimal price;
            decimal.TryParse(Price.Text, out price);
            if (string.IsNullOrWhiteSpace(Pay.Text))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请输入支付宝账户", "确认");
                return;
            }

            if (string.IsNullOrWhiteSpace(RealName.Text))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请输入支付宝账户真实姓名", "确认");
                return;
            }

            if (string.IsNullOrWhiteSpace(Price.Text) || Convert.ToDecimal(price.ToString("0.00")) == 0)
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请输入提现金额", "确认");
                return;
            }

            if (Convert.ToDecimal(price.ToString("0.00")) > Convert.ToDecimal(MaxPrice.ToString("0.00")))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "提现金额不能大于当前余额", "确认");
                return;
            }

            // Nothing is sent unless the user confirms the fee.
            var alert = await App.mainPage.DisplayAlert(GlobalVariable.prompt, $"提现需要收取{_poundage}元管理费，确定现在提现吗？", "确定", "取消");
            if (alert)
            {
                var model = new WithdrawalRequstModel
                {
                    money = Convert.ToDecimal(price.ToString("0.00")),
                    AmountAccount = Pay.Text,
                    RealName = RealName.Text,
                    RechargeType = EnumDefine.CustomerRechargeType.Alipay,
                    Binding = Binding
                };

                // The request carries the rounded amount, the account details and the binding
                // flag. On success the page is popped; on failure it stays open so the input can
                // be corrected.
                var result =  DependencyService.Get<IShowAccountMsgService>().Withdrawal(model);
                if (result.Success)
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "提现成功，请等待到账", "确认");
                    PropertiesHelper.PopPage(this);
                }
                else
                {
                    await this.DisplayAlert(GlobalVariable.prompt, "提现失败，请检查输入", "确认");
                }
            }
        }

        //支付宝回调试
        private async void Service_OnPayFinished(object sender, AlipayResult e)
        {
            // Only the status "9000" is a granted authorization; the amount is then checked as
            // the button path checks it, and empty or malformed text ends in the error alert.
            if (e.ResultStatus != "9000")
            {
                await this.DisplayAlert(GlobalVariable.prompt, "提现失败，请检查输入", "确认");
                return;
            }
            // Text that does not parse stops here with an alert, so 0 is never used in its place.
            decimal price;
            if (!decimal.TryParse(Price.Text, out price))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请输入正确的提现金额", "确认");
                return;
            }
            if (Convert.ToDecimal(price.ToString("0.00")) > Convert.ToDecimal(MaxPrice.ToString("0.00")))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "提现金额不能大于当前余额", "确认");
                return;
            }
            var model = new WithdrawalRequstModel
            {
                money = Convert.ToDecimal(price.ToString("0.00")),
                AmountAccount = Pay.Text,
                RealName = RealName.Text,
                RechargeType = EnumDefine.CustomerRechargeType.Alipay,
                Binding = Binding
            };

            // Sends the same request shape as the button path, with the same success and failure
            // handling.
            var result =  DependencyService.Get<IShowAccountMsgService>().Withdrawal(model);
            if (result.Success)
            {
                await this.DisplayAlert(GlobalVariable.prompt, "提现成功，请等待到账", "确认");
                PropertiesHelper.PopPage(this);
            }
            else
            {
                await this.DisplayAlert(GlobalVariable.prompt, "提现失败，请检查输入", "确认");
            }
        }
	}
}
