// The start: does what Android does and no more. The launcher creates the activity marked
// MainLauncher (SplashScreen) and calls its OnCreate, which starts MainActivity, LoadApplication(new App())
// and App.OnStart; then each line typed is a touch on the screen, which answers the page as text.
using System;
using System.Globalization;
using System.Text;
using Android.StandIn;
using Xamarin.Forms.Platform.Android;

namespace Phone
{
    public static class Program
    {
        /// <summary>Launches the app as Android's launcher does, on a phone set to Chinese (zh-CN); the screen, once the app has put its page on it.</summary>
        public static Screen Start()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("zh-CN");
            DeviceScreen.Launch(typeof(DalvaTo.XamarinForm.Droid.SplashScreen).Assembly);
            return Screen.Current;
        }

        public static void Main()
        {
            Console.OutputEncoding = Encoding.UTF8;
            var screen = Start();
            if (screen == null)
            {
                Console.WriteLine("the app did not start:");
                foreach (var entry in DeviceScreen.Log) Console.WriteLine(entry);
                return;
            }
            Console.Write(screen.Settle());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim().Length == 0) continue;
                Console.WriteLine("> " + line);
                Console.Write(screen.Do(line));
            }
        }
    }
}
