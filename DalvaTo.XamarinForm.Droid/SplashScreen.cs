/*
 * Launcher activity shown with the splash theme. On create it starts MainActivity and finishes
 * itself, so back navigation does not return to the splash. If starting fails, the exception
 * message appears as a toast and the splash stays open.
 */
using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using Android.Runtime;
using Android.Content.PM;

namespace DalvaTo.XamarinForm.Droid
{
    [Activity(Label = "约唱吧", Icon = "@drawable/logo", Theme = "@style/Theme.Splash", MainLauncher = true,ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SplashScreen : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                Intent startActivity = new Intent(this, typeof(MainActivity));
                StartActivity(startActivity);
                Finish();
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }
    }
}
