/*
 * Builds one App that all tests share and makes it current on demand. The App is wired with no-op
 * logging and measurements, a fixed user agent, an in-memory blob cache, and real auth, API and
 * user services whose base URL is a local HTTP listener. Tests call Start or Resolve first. They
 * then set Server.Handle to script the API's replies and inspect Server.Requests afterwards.
 * TestServer keeps serving on a background loop for as long as its listener is open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Akavache;
using DryIoc;
using LanveDor.Common;
using LanveDor.Proxy;
using LanveDor.Services;
using LanveDor.Services.Analytics.Measurements;
using LanveDor.Services.Helpers;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.DryIoc;
using Prism.Ioc;

namespace LanveDor.Tests.Services
{
    /// <summary>
    /// The app started once with the services under test; the mobile API is this test's own server on 127.0.0.1.
    /// </summary>
    static class TestApp
    {
        /// <summary>
        /// The App is built once, on the first Start. The data directory variable is set only when
        /// it is empty, so each run gets its own temp folder named "lanvedor-tests-" plus 32 hex
        /// digits.
        /// </summary>
        static readonly Lazy<App> app = new Lazy<App>(() =>
        {
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("LANVEDOR_DATA_DIR")))
                System.Environment.SetEnvironmentVariable("LANVEDOR_DATA_DIR",
                    Path.Combine(Path.GetTempPath(), "lanvedor-tests-" + Guid.NewGuid().ToString("N")));
            return new App(DispatchProxy.Create<IBrand, TestBrand>(), new Initializer());
        });

        public static TestServer Server { get; } = new TestServer();

        // Another test may have started an App of its own since: the app's services look themselves up through App.CurrentApp.
        public static App Start()
        {
            // The property is static, so the target is null. Reassigning it on every call puts the
            // shared App back in place even after another test replaced it.
            typeof(App).GetProperty(nameof(App.CurrentApp)).SetValue(null, app.Value);
            return app.Value;
        }

        /// <summary>
        /// Goes through Start so that services are always resolved from the shared App after it has
        /// been made current.
        /// </summary>
        public static T Resolve<T>() => Start().Resolve<T>();

        /// <summary>
        /// Supplies the test registrations and fixed device values that the App asks for at
        /// construction.
        /// </summary>
        class Initializer : IExtendedPlatformInitializer
        {
            public void RegisterTypes(IContainerRegistry containerRegistry)
            {
                // Registers straight on the DryIoc container so each service can be given an
                // explicit Reuse.
                var c = containerRegistry.GetContainer();
                c.RegisterInstance<ILoggingService>(new NoLog());
                c.RegisterInstance<IUserAgentHelper>(new TestUserAgent());
                c.RegisterInstance<IApiDurationMeasurementFactory>(new NoMeasurements());
                // The server is registered as the base URL provider, so the API clients send their
                // calls to the local listener.
                c.RegisterInstance<IBaseUrlProvider>(Server);
                c.RegisterInstance<IBlobCache>(BlobCache.InMemory);
                c.Register<IAppSettingsService, AppSettingsService>(Reuse.Singleton);
                c.Register<IAuthTokenProvider, BearerTokenProvider>(Reuse.Singleton);
                c.Register<IAuthenticationService, AuthenticationService>(Reuse.Singleton);
                c.Register<IServerInfoProvider, ServerInfoProvider>(Reuse.Singleton);
                c.Register<IProxySimulator, ProxySimulator>(Reuse.Singleton);
                c.Register<IConnectivityService, ConnectivityService>(Reuse.Singleton);
                // Transient handlers give each resolution its own instance; the clients themselves
                // are singletons.
                c.Register<BaseTokenDelegatingHandler, RefreshTokenDelegatingHandler>(Reuse.Transient);
                c.Register<EBClientHandler>(Reuse.Transient);
                c.Register<HttpClientHandler>(Reuse.Transient);
                c.Register<ApiClient>(Reuse.Singleton);
                c.Register<SpecialClient>(Reuse.Singleton);
                c.Register<PreliminaryClient>(Reuse.Singleton);
                c.Register<IApiService<ILoginService>, ApiService<ILoginService>>(Reuse.Singleton);
                c.Register<IApiService<IUserService>, ApiService<IUserService>>(Reuse.Singleton);
                c.Register<IUserRepository, UserRepository>(Reuse.Singleton);
            }

            /// <summary>
            /// A fixed version and a 360×640 screen at density 1 keep any layout- or
            /// version-dependent code deterministic.
            /// </summary>
            public Version GetAppVersion() => new Version(1, 0);
            public Xamarin.Forms.Size GetDeviceBounds() => new Xamarin.Forms.Size(360, 640);
            public Xamarin.Forms.Size GetStatusBarSize() => new Xamarin.Forms.Size(360, 24);
            public double GetScreenDensity() => 1;
        }

        /// <summary>
        /// Drops every message; GetTraceLog returns an empty string whatever length is asked for.
        /// </summary>
        class NoLog : ILoggingService
        {
            public void Initialize() { }
            public void Info(string message) { }
            public void Debug(string message) { }
            public void Error(Exception ex) { }
            public void Trace(string message, params object[] parameters) { }
            public string GetTraceLog(int length) => string.Empty;
        }

        class TestUserAgent : IUserAgentHelper
        {
            public string GetUserAgent() => "LanveDor.Tests";
        }

        class NoMeasurements : IApiDurationMeasurementFactory
        {
            public IApiDurationMeasurement Create() => new NoMeasurement();
        }

        /// <summary>
        /// Records nothing: the times are default(DateTime) and the duration is zero.
        /// </summary>
        class NoMeasurement : IApiDurationMeasurement
        {
            public string Method { get; set; }
            public int StatusCode { get; set; }
            public void SetUrl(string url) { }
            public void Start() { }
            public void Stop() { }
            public void TrackMeasurement() { }
            public DateTime StartTime => default;
            public DateTime EndTime => default;
            public TimeSpan Duration => default;
        }
    }

    /// <summary>A brand named "Test"; every other member answers its default.</summary>
    public class TestBrand : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args)
        {
            // DispatchProxy passes property reads as calls to getter methods named "get_" plus the
            // property name.
            if (method.Name == "get_Name" || method.Name == "get_ShortName") return "Test";
            // Value-type returns get a fresh default, so a bool reads false and an int reads 0.
            // Void and reference-type returns get null.
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }

    /// <summary>
    /// The test's server: answers each request with the test's handler and keeps what it was sent.
    /// </summary>
    class TestServer : IBaseUrlProvider
    {
        readonly HttpListener listener = new HttpListener();

        public TestServer()
        {
            // Binding port 0 makes the OS pick a free loopback port. The port is read, then
            // released so the HttpListener can claim it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://127.0.0.1:{port}";
            // HttpListener prefixes must end with "/".
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            // The serving loop runs in the background and its task is discarded.
            _ = Task.Run(Serve);
        }

        public string BaseUrl { get; }

        /// <summary>(method, path, authorization, body) → (status, json).</summary>
        public Func<string, string, string, string, (int Status, string Json)> Handle { get; set; }

        /// <summary>
        /// Each entry reads "METHOD path authorization body". The list is locked because the
        /// serving loop writes to it from another thread.
        /// </summary>
        public List<string> Requests { get; } = new List<string>();

        async Task Serve()
        {
            while (listener.IsListening)
            {
                // Requests are handled one at a time; the next is accepted only after this
                // response is closed.
                var context = await listener.GetContextAsync();
                var request = context.Request;
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = await reader.ReadToEndAsync();
                var authorization = request.Headers["Authorization"];
                lock (Requests) Requests.Add($"{request.HttpMethod} {request.Url.AbsolutePath} {authorization} {body}");
                // With no Handle set, every request gets a 404 with an empty body.
                var (status, json) = Handle?.Invoke(request.HttpMethod, request.Url.AbsolutePath, authorization, body) ?? (404, "");
                // A null json from the handler is sent as an empty body.
                var bytes = Encoding.UTF8.GetBytes(json ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
