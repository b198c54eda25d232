using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DalvaTo.Tests
{
    /// <summary>
    /// The server stand-in in-process on a free loopback port, the settings pointed at it, and the
    /// app booted as examples/Phone boots it. One app per run: its state is static.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        static int phones = new Random().Next(1000000, 9000000);
        public WebApplication Server { get; }
        public DalvaTo.Server.Store Store => (DalvaTo.Server.Store)Server.Services.GetService(typeof(DalvaTo.Server.Store));
        public string ChatUrl { get; }
        public Screen Screen { get; }

        public AppFixture()
        {
            Server = DalvaTo.Server.Program.Build(0);
            Server.StartAsync().GetAwaiter().GetResult();
            var url = Server.Urls.First();
            ChatUrl = url;
            var dir = Path.Combine(Path.GetTempPath(), "dalvato-tests-" + Guid.NewGuid().ToString("N"));
            foreach (var (name, folder) in new[] { ("DALVATO_DEVICE_DIR", "device"), ("DALVATO_EXTERNAL_DIR", "external"), ("DALVATO_GALLERY", "gallery") })
            {
                Directory.CreateDirectory(Path.Combine(dir, folder));
                Environment.SetEnvironmentVariable(name, Path.Combine(dir, folder));
            }
            Environment.SetEnvironmentVariable("DALVATO_API_SERVER", url + "/api");
            Environment.SetEnvironmentVariable("DALVATO_LOG_SERVER", url + "/log");
            Environment.SetEnvironmentVariable("DALVATO_CHAT_SERVER", url);
            Environment.SetEnvironmentVariable("DALVATO_DEVICE_POSITION", "39.9087,116.3975");
            Screen = Phone.Program.Start() ?? throw new InvalidOperationException("the app did not start:\n" + string.Join("\n", Android.StandIn.DeviceScreen.Log));
        }

        /// <summary>A phone number no test has used.</summary>
        public static string NewPhone() => "139" + System.Threading.Interlocked.Increment(ref phones).ToString("D8");

        /// <summary>A new user, registered and logged in through the app's service; the app now calls as that user.</summary>
        public static string NewUser(string phone = null)
        {
            phone = phone ?? NewPhone();
            var users = Xamarin.Forms.DependencyService.Get<DalvaTo.XamarinForm.Services.IUserInfoService>();
            users.UserRegister(new DalvaTo.XamarinForm.Model.ClientUserInfo { Phone = phone, Pwd = "pw123456" });
            return As(users.UserLogin(new DalvaTo.XamarinForm.Model.ClientUserInfo { Phone = phone, Pwd = "pw123456" }).Token);
        }

        /// <summary>The app calls with this token from now on (as the login page sets it).</summary>
        public static string As(string token) => DalvaTo.XamarinForm.App.Token = token;

        // The app's chat connection stays open: no waiting for it to end.
        public void Dispose() => Server.StopAsync(new System.Threading.CancellationToken(true)).GetAwaiter().GetResult();
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
