/*
 * Code-behind for a Xamarin.Forms page that only loads its XAML-defined layout on construction.
 */
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class TestDetailPage : ContentPage
    {
        public TestDetailPage()
        {
            InitializeComponent();
        }
    }
}
