/*
 * Declares an Android activity whose creation only runs the base Activity setup and loads no
 * layout or views.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace DalvaTo.XamarinForm.Droid
{
	[Activity (Label = "Activity1")]			
	public class Activity1 : Activity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

		}
	}
}
