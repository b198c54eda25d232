/*
 * A free-text page shows the first passed value in an editor. On button press it sends the
 * editor's text as the only entry of Values for the given element, then pops the page.
 */
using System;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Edit_EditorPage : ContentPage
    {
        private readonly ICustomerInfoService _customerInfoService;
        private EnumDefine.EditElement _editElement;

        public Edit_EditorPage(EnumDefine.EditElement editElement, string[] value)
        {
            _editElement = editElement;
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitializeComponent();
            Title = EnumDefine.NameOf(editElement);
            // The value array must have at least one element.
            Editor.Text = value[0];
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            // The text is submitted as-is, even when it is empty or unchanged.
            _customerInfoService.EditInfoElement(new EditInfoElementRequestModel()
            {
                EditElement = _editElement,
                Values = new string[] { Editor.Text }
            });
            PropertiesHelper.PopPage(this);
        }
    }
}
