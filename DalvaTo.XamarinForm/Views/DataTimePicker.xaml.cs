/*
 * Lets the user pick a date and a time, joins them into one DateTime and saves it to
 * StaticVariable.MyDateTime before popping the page. Both pickers start two hours ahead of now. A
 * time not later than now shows an alert and resets both pickers instead of saving.
 */
using System;

using DalvaTo.XamarinForm.Base;

using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class DataTimePicker : ContentPage
    {
        /// <summary>
        /// Rebuilt from both pickers before each check, so its seconds are always zero.
        /// </summary>
        private DateTime _datingTime;

        public DataTimePicker()
        {
            InitializeComponent();

            Title = "约会时间";
            TimePicker.Time = DateTime.Now.AddHours(2).TimeOfDay;
            DatePicker.Date = DateTime.Now.AddHours(2);

            // Hour and minute are not zero-padded: hour 9 and minute 5 append " 9:5", which
            // DateTime.Parse reads as 09:05.
            var pickerTime = DatePicker.Date.ToString("yyyy-MM-dd") + " " + TimePicker.Time.Hours + ":"
                             + TimePicker.Time.Minutes;
            _datingTime = DateTime.Parse(pickerTime);
        }

        private void OnPickerUnfocused(object sender, EventArgs e)
        {
          
        }

        private void OnTimePickerUnfocused(object sender, EventArgs e)
        {
            
        }


        private void SetPickerData()
        {
            var pickerTime = DatePicker.Date.ToString("yyyy-MM-dd") + " " + TimePicker.Time.Hours + ":"
                             + TimePicker.Time.Minutes;
            _datingTime = DateTime.Parse(pickerTime);

            if (_datingTime <= DateTime.Now)
            {
                DisplayAlert(GlobalVariable.prompt, "约唱时间不能早于当前时间", "确认");
                TimePicker.Time = DateTime.Now.AddHours(2).TimeOfDay;
                DatePicker.Date = DateTime.Now.AddHours(2);
            }
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            var pickerTime = DatePicker.Date.ToString("yyyy-MM-dd") + " " + TimePicker.Time.Hours + ":"
                             + TimePicker.Time.Minutes;
            _datingTime = DateTime.Parse(pickerTime);

            // A time equal to now also fails, so only a strictly future time is saved.
            if (_datingTime <= DateTime.Now)
            {
                await DisplayAlert(GlobalVariable.prompt, "约唱时间不能早于当前时间", "确认");
                TimePicker.Time = DateTime.Now.AddHours(2).TimeOfDay;
                DatePicker.Date = DateTime.Now.AddHours(2);
                return ;
            }

            // Other code reads the chosen time from this shared static.
            StaticVariable.MyDateTime = _datingTime;

            PropertiesHelper.PopPage(this);
        }

     
    }
}
