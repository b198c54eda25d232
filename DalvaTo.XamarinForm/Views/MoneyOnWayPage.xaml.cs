/*
 * Sets up the money-on-way page: it takes its view model from the list's binding context,
 * subscribes to its data-loaded event, then starts loading, showing the msg element only when the
 * event reports zero.
 */
namespace DalvaTo.XamarinForm.Views
{
    using DalvaTo.XamarinForm.Model;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Base;

    public partial class MoneyOnWayPage : ContentPage
    {
        MoneyOnWayPageViewModel _viewModel;

        public MoneyOnWayPage()
        {
            InitializeComponent();
            _viewModel = (MoneyOnWayPageViewModel)MoneyOnWayListView.BindingContext;
            // Subscribing before RetrieveData ensures a load that completes during that call still
            // updates msg.
            _viewModel.OnDataLoaded += Model_OnDataLoaded;
            _viewModel.RetrieveData(AccountMoneyOnWayRequest());
        }

        private void Model_OnDataLoaded(object sender, int e)
        {
            if (e == 0)
            {
                msg.IsVisible=true;
            }
            else
                msg.IsVisible=false;
        }

        private AccountMoneyOnWayRequestModel AccountMoneyOnWayRequest()
        {
            return new AccountMoneyOnWayRequestModel{
            };
        }
    }
}
