/*
 * Contact page where tapped phone labels dial through the IHelperService resolved once in the
 * constructor, and the button only shows a confirmation alert; TS is hidden on Android.
 */
using System;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class ContactPage : ContentPage
    {
        private readonly IHelperService _helperService;

        public ContactPage()
        {
            _helperService = DependencyService.Get<IHelperService>();
            InitializeComponent();

            if (Device.OS == TargetPlatform.Android)
            {
                TS.IsVisible = false;
            }
        }

        public void PhoneNumberOnTappeda(object sender, EventArgs e)
        {
            var phone = sender as Label;
            if (phone != null)
            {
                // The number dialed is the label's BindingContext turned into a string, not its
                // Text, so each label must be bound to its number.
                string phoneNumber = phone.BindingContext.ToString();
                _helperService.dialPhone(phoneNumber);
            }
        }

        public void PhoneNumberOnTappedb(object sender, EventArgs e)
        {
            var phone = sender as Label;
            if (phone != null)
            {
                string phoneNumber = phone.BindingContext.ToString();
                _helperService.dialPhone(phoneNumber);
            }
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            // Only shows a notice that the appeal was submitted; this handler sends nothing
            // itself.
            await DisplayAlert(GlobalVariable.prompt, "您的申诉已经提交到客服中心，请耐心等待回复", "确定");
        }
    }
}
