/*
 * A view whose head image, when tapped, raises OnClicked with its binding context as a
 * DemandChooseReturnModel. Getting a non-null binding context shows the age label.
 */
using DalvaTo.XamarinForm.Model;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    /// <summary>
    /// 用户头像显示控件
    /// </summary>
    public partial class PersonnelScreening_UserHeadPic : ContentView
    {
        public PersonnelScreening_UserHeadPic()
        {
            InitializeComponent();

            // The recognizer sits on headImg only, so taps elsewhere in the view raise nothing.
            var tap = new TapGestureRecognizer();
            tap.Tapped += headPic_Tapped;
            this.headImg.GestureRecognizers.Add(tap);
        }

        public event EventHandler<DemandChooseReturnModel> OnClicked;
        private void headPic_Tapped(object sender, EventArgs e)
        {
            if (this.OnClicked != null)
            {
                // A null context or one of another type makes the tap do nothing.
                var bindData = this.BindingContext as DemandChooseReturnModel;
                if (bindData != null)
                    this.OnClicked(this, bindData);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            //防止lAge重复显示
            if (base.BindingContext != null && lAge != null)
                lAge.IsVisible = true;
        }
    }
}
