/*
 * Xamarin.Forms page whose constructor only builds the layout declared in its XAML.
 */
using Xamarin.Forms;
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Views
{
    public partial class MessagePage : ContentPage
    {
        public MessagePage()
        {
            InitializeComponent();
        }
    }
}
