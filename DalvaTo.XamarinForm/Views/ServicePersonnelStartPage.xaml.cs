/*
 * Code-behind for a XAML content view whose constructor only builds the view declared in markup.
 */
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DalvaTo.XamarinForm.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServicePersonnelStartPage : ContentView
    {
        public ServicePersonnelStartPage()
        {
            // Creates the controls declared in the paired XAML, so they do not exist before this
            // call.
            InitializeComponent();
           
        }
    }
}
