/*
 * Lets the user edit one element as free text. The entry starts with the first of the passed
 * values. On the button press, the entry text is sent back through the customer info service as a
 * single value, and then the page is popped.
 */
using System;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Edit_EntryPage : ContentPage
    {
        private readonly ICustomerInfoService _customerInfoService;
        private EditElement _editElement;
        public Edit_EntryPage(EditElement editElement,string[] value)
        {
            _editElement = editElement;
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitializeComponent();
            Title = EnumDefine.NameOf(editElement);
            // Only value[0] is shown, so the array must not be empty.
            Entry.Text = value[0];
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            _customerInfoService.EditInfoElement(new EditInfoElementRequestModel() { EditElement = _editElement, Values = new string[] { Entry.Text } });
            // The page is popped right after the edit request, whatever that call's outcome.
            PropertiesHelper.PopPage(this);
        }
    }
}
