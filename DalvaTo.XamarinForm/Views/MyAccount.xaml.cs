/*
 * Shows the account balance page: it fetches the balance from a globally registered service once,
 * at construction, binds it as the page's data and writes it to the balance label. Taps on three
 * views each push a new detail page through PropertiesHelper.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
	public partial class MyAccount : ContentPage
    {
        /// <summary>
        /// Resolved as the global instance when the field initializes, so the service exists before
        /// the constructor body uses it.
        /// </summary>
        private readonly IShowAccountMsgService showAccountMsgService = DependencyService.Get<IShowAccountMsgService>(DependencyFetchTarget.GlobalInstance);

        public MyAccount()
        {
            // This must run first, because Balance, record, withdrawDeposit and moneyOnWay are
            // created by the XAML.
            InitializeComponent();
            //此处绑定数据源
            var AccountBalance = showAccountMsgService.ShowAccountBalance();

            BindingContext = AccountBalance;
            // The "0.00" format always shows two decimals; for example, 12.5 becomes "12.50".
            Balance.Text = AccountBalance.Balance.ToString("0.00");
            // Each tap builds a fresh page, and the lambda ignores the CommandParameter.
            record.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) =>
                {
                    PropertiesHelper.PushPage(this, new FinancialRecord());
                }),
                CommandParameter = record,
            });
            withdrawDeposit.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) =>
                {
                    PropertiesHelper.PushPage(this, new WithdrawDepositPage());
                }),
                CommandParameter = withdrawDeposit
            });
            moneyOnWay.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) =>
                {
                    PropertiesHelper.PushPage(this, new MoneyOnWayPage());
                }),
                CommandParameter = moneyOnWay
            });
        }



        /// <summary>
        /// This only calls the base method, so the balance is not refetched when the user returns
        /// to this page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
