/*
 * Shows one order's details: the constructor asks the shared order-center service for that order
 * by id and binds the returned model to the page, or shows an alert when the service returns null.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EndResponse : ContentPage
    {
        IOrderCenterService _service;
        public EndResponse(int orderId)
        {
            InitializeComponent();
            // GlobalInstance reuses one shared service instance instead of creating one per page.
            _service = DependencyService.Get<IOrderCenterService>(DependencyFetchTarget.GlobalInstance);

            var model = new ServantOrderEndModel()
            {
                orderID = orderId
            };
            var resModel = _service.OrderInfo(model);
            if (resModel != null)
            {
                this.BindingContext = resModel;
            }
            else
            {
                // The alert's task is not awaited, so the constructor returns before it closes.
                DisplayAlert(GlobalVariable.prompt, "没有响应", "确定");
            }
        }
        

    }
}
