/*
 * A withdrawal form that reads the account balance once when the page is built, shows it as the
 * amount hint and uses it as the upper limit. The amount field strips any typed character other
 * than digits and dots. Pressing the button checks the account and the amount, sends a request
 * through the same dependency service, and closes the page on success.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Withdrawal : ContentPage
    {
        string pricetext = "";
        /// <summary>
        /// Set only in the constructor, so the limit stays at the balance read when the page was
        /// created.
        /// </summary>
        decimal MaxPrice;
        public Withdrawal()
        {
            InitializeComponent();
            var model = DependencyService.Get<IShowAccountMsgService>().ShowAccountBalance();
            MaxPrice = model.Balance;
            Price.Placeholder = "最大金额：" + MaxPrice;
            
            PayPrice.VerticalOptions = LayoutOptions.Start;
            PayPrice.Margin = new Thickness(0, 10, 0, 0);
            PayPrice.HeightRequest = 100;

            Withdrawalb.HeightRequest = 50;

            Withdrawalbtn.VerticalOptions = LayoutOptions.FillAndExpand;
            Withdrawalbtn.BackgroundColor = Color.Red;

            Pay.VerticalOptions = LayoutOptions.End;
            Pay.HeightRequest = 50;

            Price.HeightRequest = 50;


            Withdrawalbtn.Clicked += payclick;
            Price.TextChanged += textchang;
        }

        /// <summary>
        /// Each failed check shows an alert and returns before any request is built.
        /// </summary>
        async public void payclick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Pay.Text))
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请输入支付宝帐号", "确认");
                return;
            }
            if (string.IsNullOrWhiteSpace(Price.Text))
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请输入提现金额", "确认");
                return;
            }
            decimal price;
            // The input filter keeps dots, so text such as "1.2.3" reaches this point and is
            // rejected here.
            if (!decimal.TryParse(Price.Text, out price))
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "请输入提现金额", "确认");
                return;
            }
            // The comparison is strict, so with a balance of 100 an amount of 100 passes and
            // 100.01 is refused.
            if (price > MaxPrice)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "提现金额不能大于最大余额", "确认");
                return;
            }
            WithdrawalRequstModel model = new WithdrawalRequstModel();
            model.money = price;
            model.AmountAccount = Pay.Text;

            if (DependencyService.Get<IShowAccountMsgService>().Withdrawal(model).Success)
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "提现成功", "确认");

                // The page is closed only on success; a failed request leaves the entered values
                // in place for correction.
                PropertiesHelper.PopPage(this);
            }
            else
            {
                await App.mainPage.DisplayAlert(GlobalVariable.prompt, "提现失败，请检查输入", "确认");
            }


        }

        void textchang(object sender, EventArgs e)
        {
            // "12a.5" becomes "12.5".
            Price.Text = Regex.Replace(Price.Text, @"[^\d\.]*", "");
        }
    }


}
