/*
 * Code-behind for a Xamarin.Forms ContentView that loads its XAML layout when constructed.
 */
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
	public partial class PersonnelScreening_OrderUserPic : ContentView
	{
		public PersonnelScreening_OrderUserPic()
		{
			// Named child elements exist only after this call.
			InitializeComponent();
		}
	}
}
