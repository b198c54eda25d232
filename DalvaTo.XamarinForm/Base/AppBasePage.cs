/*
 * Base content page that resolves the platform IHelperService once per page, so subclasses can
 * reach it through _helper.
 */
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Base
{
    public class AppBasePage : ContentPage
    {
        protected IHelperService _helper;

        public AppBasePage()
        {
            _helper = DependencyService.Get<IHelperService>();
        }
    }
}
