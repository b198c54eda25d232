// The start, as the tests use it: the server stand-in in-process on a free loopback port, the
// settings pointed at it and at a fresh folder, and the app booted as examples/Phone boots it.
// The app's statics and the device's main thread are one per process, so all tests share one phone.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DalvaTo.Tests
{
    public sealed class PhoneFixture : IDisposable
    {
        public WebApplication Server { get; }
        public Screen Screen { get; }
        /// <summary>The screen right after the start.</summary>
        public string Started { get; }

        public PhoneFixture()
        {
            Server = DalvaTo.Server.Program.Build(0);
            Server.StartAsync().Wait();
            var url = Server.Urls.First();
            var folder = Path.Combine(Path.GetTempPath(), "DalvaTo.Tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("DALVATO_API_SERVER", url + "/api");
            Environment.SetEnvironmentVariable("DALVATO_LOG_SERVER", url + "/log");
            Environment.SetEnvironmentVariable("DALVATO_CHAT_SERVER", url);
            Environment.SetEnvironmentVariable("DALVATO_DEVICE_DIR", Path.Combine(folder, "files"));
            Environment.SetEnvironmentVariable("DALVATO_EXTERNAL_DIR", Path.Combine(folder, "external"));
            Screen = Phone.Program.Start();
            Started = Screen.Settle();
        }

        /// <summary>The server stand-in's store.</summary>
        public DalvaTo.Server.Store Store => Server.Services.GetRequiredService<DalvaTo.Server.Store>();

        /// <summary>The SMS code the server sent to this phone (no phone receives SMS here).</summary>
        public string SmsCode(string phone) => Store.SmsCodes[phone];

        /// <summary>Runs a command on the screen; fails on a command the screen could not do.</summary>
        public string Do(string command)
        {
            var text = Screen.Do(command);
            Assert.False(text.StartsWith("no ") || text.StartsWith("error: "), command + " ->\n" + text);
            return text;
        }

        /// <summary>Runs a command, then looks again (up to 10 s) until the screen shows the text: work the page started may still run.</summary>
        public string DoUntil(string command, string expected)
        {
            return Until(Do(command), expected);
        }

        /// <summary>Looks again (up to 10 s) until the screen shows the text.</summary>
        string Until(string text, string expected)
        {
            for (var i = 0; i < 25 && !text.Contains(expected); i++) { System.Threading.Thread.Sleep(400); text = Screen.Settle(); }
            return text;
        }

        /// <summary>Opens a page as the app's pages push one, then looks again (up to 10 s) until the screen shows the text.</summary>
        public string Open(Func<Xamarin.Forms.Page> page, string expected)
        {
            Android.StandIn.MainThread.Send(() => XamarinForm.App.mainPage.Navigation.PushAsync(page()));
            var text = Until(Screen.Settle(), expected);
            Assert.True(text.Contains(expected), text);
            return text;
        }

        /// <summary>Logs in on the login page, as a user does: the main page and the side menu load again when it closes. The screen after the tap.</summary>
        public string LogIn(string phone, string password = "pw123456")
        {
            Open(() => new DalvaTo.XamarinForm.Views.Login(), "loginbutton.png");
            Do("type phone " + phone);
            Do("type password " + password);
            return Do("tap loginbtn");
        }

        // The app's chat connection stays open: stop without waiting for it (else 30 s).
        public void Dispose() => Server.StopAsync(new System.Threading.CancellationToken(true)).Wait();
    }

    [CollectionDefinition("phone")]
    public class PhoneCollection : ICollectionFixture<PhoneFixture> { }
}
