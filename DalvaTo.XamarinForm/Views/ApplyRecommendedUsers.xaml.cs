/*
 * Lets a customer apply to become a recommended user: a true constructor flag or a successful
 * service call hides the apply button and shows a confirmation, while a failed call shows an
 * alert.
 */
using System;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
namespace DalvaTo.XamarinForm.Views
{
    public partial class ApplyRecommendedUsers : ContentPage
    {
        private bool _isApplying;
        public ApplyRecommendedUsers(bool isApplying)
        {
            _isApplying = isApplying;
            InitializeComponent();
            // Runs after InitializeComponent, since recommendedbtn and msg exist only once the
            // XAML has loaded.
            if (_isApplying)
            {
                recommendedbtn.IsVisible = false;
                msg.Text = "亲爱的用户，您的申请已经提交，我们会在2个工作日内与您联系。请您保持手机畅通!";
            }
        }
        private void ApplyRecommendedUsers_Clicked(object sender, EventArgs e)
        {
            // Sent with default values; nothing on the page fills the model.
            CustomerApplyRecommendedModel model = new CustomerApplyRecommendedModel();
           var result = DependencyService.Get<ICustomerApplyRecommendedService>().UserApplyRecommended(model);
            // True leaves the page in the same state as constructing it with isApplying set.
            if (result)
            {
                recommendedbtn.IsVisible = false;
                msg.Text = "亲爱的用户，您的申请已经提交，我们会在2个工作日内与您联系。请您保持手机畅通!";
            }
            else
            {
                DisplayAlert(GlobalVariable.prompt, "申请失败", "确定");
            }
         
        }
    }
}
