// Stand-in for Xamarin.Forms.Platform.Android's platform services: what Forms asks of the device.
// Main-thread work and timers run on the device's main thread (Android.StandIn.MainThread); the
// user store is a folder from DALVATO_DEVICE_DIR; sizes and colours are Android's defaults.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.StandIn;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Answers what Forms asks of the device: main-thread work, timers and ticks go to MainThread,
    /// assemblies are gathered by following the app's references, the user store is a folder under
    /// DeviceFolder, and theme, colours and named sizes are fixed values rather than read from the
    /// device.
    /// </summary>
    class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();
        readonly Assembly[] assemblies;
        readonly global::Android.App.Activity activity;

        public AndroidPlatformServices(global::Android.Content.Context context)
        {
            activity = context as global::Android.App.Activity;
            var app = context.GetType().Assembly;
            // Android loads every assembly of the package at start; here the app's are loaded by following its references.
            var loaded = new Dictionary<string, Assembly>();
            var todo = new Stack<Assembly>(new[] { app });
            while (todo.Count > 0)
            {
                var assembly = todo.Pop();
                if (loaded.ContainsKey(assembly.FullName)) continue;
                loaded[assembly.FullName] = assembly;
                foreach (var name in assembly.GetReferencedAssemblies())
                {
                    try { todo.Push(Assembly.Load(name)); }
                    catch (IOException) { }
                }
            }
            assemblies = AppDomain.CurrentDomain.GetAssemblies().Union(loaded.Values).ToArray();
        }

        public bool IsInvokeRequired => !MainThread.IsMainThread;
        /// <summary>
        /// Always Light in this stub, whatever the device's night mode, unlike Forms on Android,
        /// which reads it from the configuration's UI mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);

        public Ticker CreateTicker() => new AndroidTicker();

        public Assembly[] GetAssemblies() => assemblies;

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            return string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// The target type and useOldSizes are ignored here, so old-size requests get the same
        /// numbers as new ones.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync().ConfigureAwait(false) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new UserStore(Path.Combine(DeviceFolder(), "isolated"));

        public void OpenUriAction(Uri uri)
        {
            global::Android.App.Application.Context.StartActivity(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            MainThread.PostDelayed(() => { if (callback()) StartTimer(interval, callback); }, (long)interval.TotalMilliseconds);
        }

        public void QuitApplication() => activity?.Finish();

        // No native views are drawn: every view measures as empty.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        internal static string DeviceFolder()
        {
            var path = Environment.GetEnvironmentVariable("DALVATO_DEVICE_DIR");
            if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "DalvaTo.device", "files");
            Directory.CreateDirectory(path);
            return path;
        }
    }

    class MainThreadContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => MainThread.Send(() => d(state));
        public override SynchronizationContext CreateCopy() => this;
    }

    /// <summary>Nothing is drawn, so animations end at once, as with animations turned off on the device.</summary>
    class AndroidTicker : Ticker
    {
        public override bool SystemEnabled => false;
        protected override void EnableTimer() => MainThread.Post(SendFinish);
        protected override void DisableTimer() { }
    }

    class UserStore : IIsolatedStorageFile
    {
        readonly string root;
        public UserStore(string root) { this.root = root; Directory.CreateDirectory(root); }
        string Full(string path) => Path.Combine(root, path);
        public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(Full(path)); return Task.CompletedTask; }
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
    }

    /// <summary>The device's text styles, under the keys of Device.Styles.</summary>
    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = LabelStyle(NamedSize.Title);
            resources[Device.Styles.SubtitleStyleKey] = LabelStyle(NamedSize.Subtitle);
            resources[Device.Styles.BodyStyleKey] = LabelStyle(NamedSize.Body);
            resources[Device.Styles.CaptionStyleKey] = LabelStyle(NamedSize.Caption);
            resources[Device.Styles.ListItemTextStyleKey] = LabelStyle(NamedSize.Medium);
            resources[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(NamedSize.Small);
            return resources;
        }

        static Style LabelStyle(NamedSize size)
        {
            var style = new Style(typeof(Label));
            style.Setters.Add(Label.FontSizeProperty, Device.GetNamedSize(size, typeof(Label)));
            return style;
        }
    }
}
