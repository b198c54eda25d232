using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm;

namespace DalvaTo.XamarinForm.Views
{
    public partial class DemandListPage : ContentView
    {
    }
}
