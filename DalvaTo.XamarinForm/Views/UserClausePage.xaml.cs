/*
 * Xamarin.Forms page whose constructor only builds its layout from the companion XAML.
 */
using DalvaTo.XamarinForm.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalvaTo.XamarinForm.Views
{
    public partial class UserClausePage : ContentPage
    {
        public UserClausePage()
        {
            // Named XAML controls stay null until this generated call runs.
            InitializeComponent();

        }
    }
}
