/*
 * Code-behind for a settings page. The constructor shows the app version and attaches tap handlers
 * to three views: two open the about and contact pages, and the third runs an update check. The
 * update check runs only on Android. It compares the local version number with the one returned by
 * the version service and passes a newer version to the helper service. Logout asks for
 * confirmation, signs out of chat, clears the stored user and token, and then closes the side
 * menu.
 */
using System;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Chat;
using DalvaTo.XamarinForm.Model;


namespace DalvaTo.XamarinForm.Views
{
    public partial class AppSetting : ContentPage
    {
        private IHelperService _helperService;

        private IVersionUpdataService _versionUpdataService; 
           
        

        public AppSetting()
        {
            InitializeComponent();
            // The version label shows App.Versions with a "V" prefix.
            version.Text = "V" + App.Versions;
            // Both services are resolved once here. The update check and the logout error path
            // reuse them.
            _helperService = DependencyService.Get<IHelperService>();
            _versionUpdataService = DependencyService.Get<IVersionUpdataService>();
            About.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) =>
                {
                    PropertiesHelper.PushPage(this, new AboutDalvaTo());
                }),
                CommandParameter = About,

            });
            Contact.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) =>
                {
                    PropertiesHelper.PushPage(this, new ContactPage());
                }),
                CommandParameter = Contact,

            });
            UpdateVersion.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((o) =>
                {
                    UpdateVersions_OnClicked();
                }),
                CommandParameter = UpdateVersion,

            });
        }

        /// <summary>
        /// On other platforms this does nothing. A null result and an equal or older server version
        /// both show the same up-to-date prompt. For example, local "1.2" against server 1.3 calls
        /// the helper, but against 1.2 it only shows the prompt.
        /// </summary>
        private async void UpdateVersions_OnClicked()
        {
            if (Device.OS == TargetPlatform.Android)
            {
               
                VersionUpdataModel verModel = _versionUpdataService.GetVersion();
                if (verModel == null)
                {
                    await DisplayAlert(GlobalVariable.prompt, "当前版本已是最新", "确定");
                    return;
                }
                if (decimal.Parse(App.Versions) >= verModel.VersionNum)
                {
                    await DisplayAlert(GlobalVariable.prompt, "当前版本已是最新", "确定");
                    return;
                }
                _helperService.CheckTheUpdateVersions(verModel);
            }
        }
      

        private async void ExitButton_OnClicked(object sender, EventArgs e)
        { 
            // The dialog is shown through App.mainPage. The result is true only when the confirm
            // button is chosen.
            bool m = await App.mainPage.DisplayAlert(GlobalVariable.prompt, "确定退出登录吗？", "确定", "取消");
            if (m)
            {
                var userService = DependencyService.Get<IlocalService>();
                try
                {
                    // Chat logout needs the stored user's token, so it must run before
                    // RemoveLocalUser deletes that user.
                    ChatHelper.UserLogout(userService.GetLocalUser().Token);
                    userService.RemoveLocalUser();
                    App.Token = "";
                    App.masterDetailPage.IsPresented = false;
                    await DisplayAlert(GlobalVariable.prompt, "退出成功", "确定");
                    // The page is popped only when at least two pages are stacked, so the root
                    // page is never popped.
                    if (App.mainPage.Navigation.NavigationStack.Count >= 2)
                    {
                        PropertiesHelper.PopPage(this);
                    } 
                }
                catch (Exception)
                {
                    _helperService.ShowMessage("网络未连接，请检查你的网络设置");
                }
            }
        }

        void RetrievePassword_Clicked(object sender, EventArgs e)
        {
            PropertiesHelper.PushPage(this, new UpdatePassword());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

        }

        /// <summary>
        /// Each back press first reduces HeightRequest by 50. Returning false leaves default back
        /// navigation in place.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            HeightRequest -= 50;
            return false;
        }
    }
}
