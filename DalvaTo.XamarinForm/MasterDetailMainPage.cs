using DalvaTo.XamarinForm.Views;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm
{
    /// <summary>
    /// The main page host: MainPage in a NavigationPage, with PersnolInfo as the side menu.
    /// </summary>
    public class MasterDetailMainPage : MasterDetailPage
    {
        public MasterDetailMainPage()
        {
            Master = new PersnolInfo();
            Detail = new NavigationPage(new Views.MainPage());
        }
    }
}
