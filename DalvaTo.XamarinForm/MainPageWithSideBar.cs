/*
 * Builds a two-panel side-bar page that shows a MainPage view's content in the centre and a
 * PersnolInfo view in the left panel, and refreshes both each time the page appears.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Views;
using ScnSideMenu.Forms;
using System;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm
{
    public class MainPageWithSideBar: SideBarPage
    {
         private Views.MainPage mainPage;
        PersnolInfo leftPage;

        public StackLayout MapContainer { get { return mainPage.MapContainer; } }
        public MainPageWithSideBar() :base(PanelSetEnum.psLeftRight)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            
                mainPage = new Views.MainPage();
                // Only the Content views are embedded, so the calls in RefreshPage are what keep
                // them up to date.
                this.ContentLayout.Children.Add(mainPage.Content);
                LeftPanelWidth = 250;
                leftPage = new PersnolInfo();
                LeftPanel.AddToContext(leftPage.Content, false);
          
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
           
            RefreshPage();
        }
        /// <summary>
        /// 刷新当前页面
        /// </summary>
        public void RefreshPage()
        {
            // Any exception is swallowed; if mainPage fails, leftPage is not refreshed and neither
            // BtnClick is set.
            try
            {
                mainPage.RefreshPage();
                mainPage.BtnClick = true;
                leftPage.RefreshPage();
                leftPage.BtnClick = true;
            }
            catch(Exception)
            {
                
            }
        }
    }
}
