/*
 * Shows a customer's recommendation-acceptance status and lets them submit an amount with an
 * accept-or-decline choice. The constructor loads the status for customer id 1, sets the two
 * checkboxes to match and binds the page to it. Both checkbox handlers set a shared flag and force
 * the boxes into opposite states. The button handler builds a request from the amount and flag,
 * shows the service's reply and closes the page only on success.
 */
using System;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class ApplyEntryMoney : ContentPage
    {
        private CustomerApplyRecommendedStatusModel result;
        private string money;

        /// <summary>
        /// Read by Button_OnClicked to fill IsAccpectRecommend, so it must stay in step with the
        /// checkboxes.
        /// </summary>
        private bool isApplyRecommend;
        public ApplyEntryMoney()
        {
            InitializeComponent();
            var Service = DependencyService.Get<ICustomerApplyRecommendedService>();
             result = Service.GetStutaUser(1);
          
            if (result.IsAccpectRecommend)
            {
                IsApplyRecommend();
            }
            else
            {
                NotApplyRecommend();
            }
            // Filled before BindingContext is assigned so the bound view reads the formatted
            // amount.
            result.meonystring = result.menoy.ToString();
            BindingContext = result;
        }


        private async void Button_OnClicked(object sender, EventArgs e)
        {
            var model = new CustomerApplyRecommendedModel();
            // decimal.TryParse parses with the current culture; empty or non-numeric text is rejected
            // here, before any service call.
            decimal price = 0;
            // A null text skips parsing, leaving price at 0, which is then submitted.
            if (MoneyEdit.Text != null && !decimal.TryParse(MoneyEdit.Text, out price))
            {
                await this.DisplayAlert(GlobalVariable.prompt, "请输入正确的金额", "确定");
                return;
            }
            model.RecommendPrice = price;
            if (isApplyRecommend)
            {
                model.IsAccpectRecommend = true;
            }
            else
            {
                model.IsAccpectRecommend = false;
            }
            var Service = DependencyService.Get<ICustomerApplyRecommendedService>();
            // This local result is the edit response and shadows the status field.
            var result = Service.UserEditMoney(model);
         await   this.DisplayAlert(GlobalVariable.prompt, result.ResponseMessage, "确定");
            // The reply message is shown either way, but the page is popped only when
            // ResponseResult is true.
            if (result.ResponseResult)
            {
                PropertiesHelper.PopPage(this);
            }
        }

       

        private void CheckBox_OnCheckChanged(object sender, EventArgs e)
        {
            IsApplyRecommend();
        }

        /// <summary>
        /// Setting both boxes here makes checking one always uncheck the other.
        /// </summary>
        private void IsApplyRecommend()
        {
            isApplyRecommend = true;
            CheckBox.Checked = true;
            NoCheckBox.Checked = false;
        }

        private void UnCheckBox_OnCheckChanged(object sender, EventArgs e)
        {
            NotApplyRecommend();
        }

        private void NotApplyRecommend()
        {
            isApplyRecommend = false;
            CheckBox.Checked = false;
            NoCheckBox.Checked = true;
        }
    }
}
