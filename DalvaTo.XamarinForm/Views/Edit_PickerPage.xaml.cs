/*
 * Lets the user choose one value for a customer-info field. The constructor builds a request from
 * the field, the current values and the sex, and passes it to the view model bound to MyPicker.
 * Tapping an item sends that item's value to the customer info service, shows a message and calls
 * PopPage.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Edit_PickerPage : AppBasePage
    {
        private ICustomerInfoService _customerInfoService;
        private List<SysParaResponseModel> _sysList;
        private EditElement _editElement;
        private PickerListPageViewModel _viewModel;
        private Sex _sex;
        public Edit_PickerPage(EditElement editElement, string[] value,Sex sex)
        {
            _editElement = editElement;
            _sex = sex;
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitializeComponent();
            Title = EnumDefine.NameOf(editElement);
            // The view model comes from MyPicker's binding context, so it can only be read after
            // InitializeComponent has built the page from XAML.
            _viewModel = (PickerListPageViewModel)MyPicker.BindingContext;
            _viewModel.RetrieveData(PickerRequest(editElement,value));
        }

        private PickerRequestModel PickerRequest(EditElement editElement, string[] value=null)
        {
            var request = new PickerRequestModel {  EditElement= editElement,Value=value};
            // NoSex is set to the opposite sex; for example, man gives woman. Any other _sex value
            // leaves NoSex at the model's default.
            if (_sex == Sex.man)
            {
                request.NoSex = Sex.woman;
            }
            if (_sex == Sex.woman)
            {
                request.NoSex = Sex.man;
            }
            return request;
        }

        private async void MyPicker_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                var select = e.Item as PickerModel;
                // Clears the tapped item's IsSelect, then submits only its Value as a one-element
                // array.
                select.IsSelect = false;
                _customerInfoService.EditInfoElement(new EditInfoElementRequestModel { EditElement = _editElement,Values=new string[] { select.Value } });
                _helper.ShowMessage("提交成功");
                PropertiesHelper.PopPage(this);
            }
            catch (Exception)
            {
                
            }
        }
    }
}
