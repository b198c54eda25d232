/*
 * Edits a customer's birthday. The date picker is capped at the date 18 years before today and
 * starts at the passed value, or at that cap when the value is empty. On button press, the picked
 * date is sent as a string through the customer info service, then a message is shown and the page
 * is popped. Birthday setup runs after InitializeComponent because it uses the XAML-created
 * Birthday control.
 */
using System;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Edit_DatePage : AppBasePage
    {
        private readonly ICustomerInfoService _customerInfoService;
        private EnumDefine.EditElement _editElement;

        public Edit_DatePage(EnumDefine.EditElement editElement, string[] value)
        {
            _editElement = editElement;
            _customerInfoService = DependencyService.Get<ICustomerInfoService>();
            InitializeComponent();
            Title = EnumDefine.NameOf(editElement);

            if (_editElement == EnumDefine.EditElement.BirthDay)
            {
                EditBirthDay(value);
            }
        }

        private void EditBirthDay(string[] value)
        {
            var year = DateTime.Now.Year - 18;
            var month = DateTime.Now.Month;
            // Clamps the day to the target month's length. For example, on 29 Feb 2024 the target
            // is Feb 2006, which has 28 days, so day becomes 28 and the DateTime constructor does
            // not throw.
            var day = Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(year, month));
            var birthday = new DateTime(year, month, day);
            Birthday.MaximumDate = birthday;
            // The caller must pass an array with at least one element; an empty value falls back
            // to the 18-year cap.
            if (string.IsNullOrEmpty(value[0]))
            {
                // This writes into the caller's array, so the caller sees the substituted default.
                value[0] = birthday.ToString();
            }
            // Parse uses the current culture, so it reads strings produced by DateTime.ToString in
            // that same culture.
            Birthday.Date = DateTime.Parse(value[0]);
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            // Only the birthday element submits anything; for any other element the button does
            // nothing.
            if (_editElement == EnumDefine.EditElement.BirthDay)
            {
                try
                {
                    _customerInfoService.EditInfoElement(new EditInfoElementRequestModel()
                    {
                        EditElement = _editElement,
                        Values = new[] {Birthday.Date.ToString()}
                    });
                    _helper.ShowMessage("提交成功");
                    PropertiesHelper.PopPage(this);
                }
                catch (Exception ex)
                {
                    
                }
            }
        }
    }
}
