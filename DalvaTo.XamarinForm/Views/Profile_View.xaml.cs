/*
 * Builds a profile page bound to the customer data, embedding the content of a Profiles view made
 * from that data and the demand id.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Views
{
	public partial class Profile_View : ContentPage
    {
		public Profile_View (CustomerPersonalInfoResponseModel _customerInfoData,int demandid)
		{
			InitializeComponent ();
            this.BindingContext = _customerInfoData;
            
			ContentLayout.Children.Add (new Profiles(_customerInfoData,demandid,true).Content);
           
		}
    }
}
