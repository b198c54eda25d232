/*
 * Shows the areas under a parent ID and, when one is tapped, writes its name into a label owned by
 * the calling page, enables a second caller label and pops itself. The list is loaded once, in the
 * constructor, from the user info service.
 */
using System;
using System.Collections.Generic;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Edit_AreaPage : AppBasePage
	{
        /// <summary>
		/// 人员信息接口
        /// </summary>
		private IUserInfoService _userInfo = DependencyService.Get<IUserInfoService>();
        
        private Label area;
        private int PID;
        private Label areanode;
        private int areaid;
        public Edit_AreaPage(Label area, int PID,int areaid ,Label areanode)
        {
            InitializeComponent();
            this.area = area;
            this.PID = PID;
            this.areaid = areaid;
            this.areanode = areanode;
            // The query runs once per page instance, so the list does not refresh while the page
            // stays open.
            List<Area> _listarea = _userInfo.GetAreaByPID(PID);
            MyArea.ItemsSource = _listarea;
        }
        private async void MyArea_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                // A tapped item that is not an Area leaves this null, so the next line throws and
                // the catch ends the handler without popping the page.
                var _inspLine = e.Item as Area;
                area.Text = _inspLine.Name;
                _helper.ShowMessage("提交成功");
                areaid = _inspLine.DateID;
                areanode.IsEnabled = true; 
               // Runs only after the caller's labels are updated.
               PropertiesHelper.PopPage(this);
                
            }
            catch (Exception)
            {

            }
        }
    }
}
