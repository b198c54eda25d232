using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;
using Plugin.Connectivity;
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm;
using AsNum.XFControls;

namespace DalvaTo.XamarinForm.Views
{
    public partial class DemandListPage : ContentView
    {
    }
}
