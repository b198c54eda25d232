/*
 * Code-behind for a Xamarin.Forms content page built from XAML markup.
 */
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class TestMasterPage : ContentPage
    {
        public TestMasterPage()
        {
            // Named XAML elements are null until this runs.
            InitializeComponent();
        }
    }
}
