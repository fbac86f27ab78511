using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using Android.App;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;
using Server;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Tests.Phone
{
    /// <summary>
    /// One phone for one test: its own server (state fresh from data.json) on a free loopback port, reached as the phone reaches
    /// it (the process's proxy, the server's CA trusted); a fresh data folder; the brand started as examples/Phone starts it. Each
    /// start gets its own load context, so it is as clean as a new process: the app's, Prism's, Forms' and Android's statics are new.
    /// </summary>
    public sealed class PhoneHarness : IDisposable
    {
        /// <summary>
        /// One fixed path for every harness in the process, so the module initializer can point at
        /// it before any server exists; the server writes its CA here.
        /// </summary>
        static readonly string CaPath = Path.Combine(Path.GetTempPath(), "lanvedor-tests", "ca.pem");

        // Before the first TLS handshake of the process: the phone trusts the server's CA (the server makes it on first start).
        // OpenSSL reads the native environment, which Environment.SetEnvironmentVariable does not change on Linux.
        [ModuleInitializer]
        internal static void TrustTheServer()
        {
            System.Environment.SetEnvironmentVariable("SSL_CERT_FILE", CaPath);
            setenv("SSL_CERT_FILE", CaPath, 1);
        }

        [DllImport("libc")]
        static extern int setenv(string name, string value, int overwrite);

        PhoneContext phone;

        public PhoneHarness(string brand = "RendaDex")
        {
            Brand = brand;
            // Port 0 lets the server pick a free port; the bound one is read back from
            // Server.Urls.
            Server = global::Server.Program.Start(0, CaPath);
            // The system proxy, as the phone's test network sets it (the app reads both; the second is read once per process).
            HttpClient.DefaultProxy = WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", new Uri(Server.Urls.First()).Port) { BypassProxyOnLocal = true };
            // A new folder per harness; Restart keeps it, so what the app saved survives a
            // restart.
            DataDir = Directory.CreateTempSubdirectory("lanvedor-phone").FullName;
            Start();
        }

        public string Brand { get; }

        /// <summary>The server of this test; its state is <see cref="Store"/>.</summary>
        public WebApplication Server { get; }

        /// <summary>
        /// Looked up on each access rather than cached.
        /// </summary>
        public Store Store => (Store)Server.Services.GetService(typeof(Store));

        /// <summary>A copy of the server's account of <paramref name="user"/> as it is now.</summary>
        public JObject Account(string user = "jane.doe")
        {
            // Taken under the server's lock so no request changes the account mid-copy; the deep
            // clone keeps later server changes out of what the test holds.
            lock (Store.Lock) return (JObject)Store.Account(user).DeepClone();
        }

        /// <summary>The phone's data folder (LANVEDOR_DATA_DIR).</summary>
        public string DataDir { get; }

        /// <summary>The screen right after the start (with what crashed while starting).</summary>
        public string FirstScreen { get; private set; }

        /// <summary>Carries out one phone-screen command (tap, type, pick, toggle, back, open, screen) and returns the screen.</summary>
        public string Execute(string command) => (string)InPhone(nameof(Phone.Execute), command);

        public string Screen() => Execute("screen");

        /// <summary>Shows the screen until <paramref name="text"/> is on it (the UI thread is pumped meanwhile); fails after the timeout.</summary>
        public string WaitFor(string text, TimeSpan? timeout = null)
        {
            var end = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(20));
            // Starts with the first screen so that lines reported while starting ("! ") also show
            // in the timeout message.
            var seen = FirstScreen;
            var screen = Screen();
            while (!screen.Contains(text))
            {
                // Checked only after a screen was read, so text already shown is returned even
                // once the time is up.
                if (DateTime.UtcNow > end)
                    throw new TimeoutException($"\"{text}\" did not show; the screen:\n{screen}\nreported meanwhile:\n"
                        + string.Join("\n", seen.Split('\n').Where(l => l.StartsWith("! ")).Distinct()));
                seen += "\n" + screen;
                screen = Screen();
            }
            return screen;
        }

        /// <summary>Signs in on the login page (a user of the server's data.json; the password's Done key signs in) and returns the
        /// screen; the caller waits for what follows.</summary>
        public string SignIn(string user = "jane.doe", string password = "Welcome1!")
        {
            WaitFor("Welcome! Please sign in.");
            Execute("type Username " + user);
            return Execute("type Password " + password);
        }

        /// <summary>The user quits the app (it goes to the back, then its process ends) and starts it again: same data folder, same server.</summary>
        public string Restart()
        {
            // Quit must run first: it needs the old context, which Start replaces.
            Quit();
            return Start();
        }

        /// <summary>Runs the static method <paramref name="method"/> of <paramref name="type"/> (a type of this test assembly) inside the
        /// phone, where the app's types are the running app's; arguments and result must be framework types.</summary>
        public object RunInPhone(Type type, string method, params object[] args)
        {
            // Loaded through the phone's context, so the type's references bind to the phone's
            // copies of the app, not the test's.
            var inside = phone.LoadFromAssemblyName(type.Assembly.GetName()).GetType(type.FullName, true);
            // While this is entered, loads by name made during the call also resolve into the
            // phone's context.
            using (phone.EnterContextualReflection())
            {
                try { return inside.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            }
        }

        object InPhone(string method, params object[] args) => RunInPhone(typeof(Phone), method, args);

        string Start()
        {
            // A process-wide variable, set again on every start; the app reads it as it starts.
            System.Environment.SetEnvironmentVariable("LANVEDOR_DATA_DIR", DataDir);
            phone = new PhoneContext();
            // A null result means no app for that brand.
            FirstScreen = (string)InPhone(nameof(Phone.Start), Brand) ?? throw new ArgumentException("no brand app " + Brand);
            return FirstScreen;
        }

        void Quit()
        {
            // Sent to the app before unloading, while its types still run.
            InPhone(nameof(Phone.Quit));
            // Unloading completes only once nothing references the context, hence dropping the
            // field and collecting.
            phone.Unload();
            phone = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void Dispose()
        {
            // Null when Quit already ran.
            if (phone != null) Quit();
            Server.DisposeAsync().AsTask().GetAwaiter().GetResult();
            // Deletion is best effort; files still held open are left behind.
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }

        /// <summary>What runs inside the phone's load context.</summary>
        static class Phone
        {
            public static string Start(string brand) => Program.Start(brand);

            public static string Execute(string command) => PhoneScreen.Instance.Execute(command);

            /// <summary>
            /// Runs on the app's UI thread; with no foreground activity nothing happens.
            /// </summary>
            public static void Quit() => PhoneScreen.Instance.Launch(() => ActivityThread.Foreground?.MoveTaskToBack(true));
        }

        /// <summary>A process of its own for the app: every assembly beside the tests but the test framework's is loaded anew.</summary>
        sealed class PhoneContext : AssemblyLoadContext
        {
            /// <summary>
            /// Collectible so that Quit can unload it.
            /// </summary>
            public PhoneContext() : base("phone", isCollectible: true) { }

            protected override Assembly Load(AssemblyName name)
            {
                var path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                // The test framework and Microsoft.* assemblies come from the default context, so
                // types such as Assert are the same on both sides.
                bool shared = name.Name.StartsWith("xunit", StringComparison.OrdinalIgnoreCase) || name.Name.StartsWith("Microsoft.")
                    || name.Name.StartsWith("testhost", StringComparison.OrdinalIgnoreCase);
                // Null defers to the default context; this also covers assemblies not beside the
                // tests.
                return !shared && File.Exists(path) ? LoadFromAssemblyPath(path) : null;
            }
        }
    }
}
