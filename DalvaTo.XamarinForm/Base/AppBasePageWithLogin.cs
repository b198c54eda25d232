/*
 * Base page that sends an unauthenticated user to the login page. IsAuth decides from the app
 * token or the token saved on the local user, and the constructor starts the delayed login prompt
 * when that check fails.
 */
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.Views;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Base
{
    public class AppBasePageWithLogin : AppBasePage
    {
        public AppBasePageWithLogin()
        {
            // Logins is async void, so the constructor returns at once and the prompt appears
            // later.
            if (!IsAuth())
            {
                Logins();
            }

        }

        async void Logins()
        {
            // The 1.5-second wait comes before the alert, and the alert must be dismissed before
            // the Login page is pushed.
            await Task.Delay(1500);
            await this.DisplayAlert(GlobalVariable.prompt, "请登录", "确定");
            this.PushPage(new Login());
        }

        /// <summary>
        /// A non-empty App.Token wins. Otherwise the saved user's token must not be blank. For
        /// example, App.Token "" with a saved token " " gives false.
        /// </summary>
        public static bool IsAuth()
        {
            if (string.IsNullOrEmpty(App.Token))
            {
                var user = DependencyService.Get<IlocalService>().GetLocalUser();
                if (user == null)
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(user.Token))
                {
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }
    }
}
