/*
 * Displays a list of business records for the current agent. The constructor reads the agent info
 * from the dependency service and binds it to the page. It takes the list's own view model,
 * requests the first page, and forwards item-appearing events to it. Load results toggle an
 * empty-list message.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class AgentBusinessInfoListPage : ContentPage
    {
        private ICustomerInfoService _customerInfoService;
        private AgentBusinessInfoListPageViewModel _viewModel;
        public AgentBusinessInfoListPage()
        {
            InitializeComponent();
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            var agentInfomodel = _customerInfoService.BusinessAgentInfo();
            this.BindingContext = agentInfomodel;
            // The list view needs its own AgentBusinessInfoListPageViewModel binding context, or
            // this cast throws.
            _viewModel = (AgentBusinessInfoListPageViewModel)AgentBusinessInfoListView.BindingContext;
            // Subscribed before RetrieveData so the handler is attached before the first load
            // starts.
            _viewModel.OnDataLoaded += Model_OnDataLoaded;
            _viewModel.RetrieveData(AgentBusinessInfoListRequest(agentInfomodel.ID));
            AgentBusinessInfoListView.ItemAppearing += _viewModel.ListView_ItemAppearing;
        }

        /// <summary>
        /// e holds the loaded count: 0 shows msg, and any other value hides it.
        /// </summary>
        private void Model_OnDataLoaded(object sender, int e)
        {
            if (e == 0) { msg.IsVisible = true; }
            else
            {
                msg.IsVisible = false;
            }
        }

        /// <summary>
        /// Builds the first-page request (page 1, 20 items) for this agent, with the name and area
        /// filters left null.
        /// </summary>
        private AgentBusinessInfoListRequestModel AgentBusinessInfoListRequest(int agentId)
        {
            return new AgentBusinessInfoListRequestModel
            {
                AgentId = agentId,
                Page = new PageModel
                {
                    PageNum = 1,
                    PageSize = 20
                },
                BusinessName = null,
                AreaID = null
            };
        }
        private void AgentBusinessInfoListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {

        }
    }
}
