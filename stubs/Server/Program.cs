// Stand-in for every server the LanveDor app calls: the mobile API, the scheduling and referral APIs, the Play Store page, the
// opt-out, secure-storage and reset-password services, the Segment profile API and the consent SDK's data and consent addresses.
// One loopback port serves them all, told apart by the request's Host, and is also the phone's HTTP(S) proxy (see Proxy.cs).
//   dotnet run --project stubs/Server -- [--port 5080] [--ca <ca.pem>] [--data <data.json>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Connections;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.AspNetCore.Server.Kestrel.Https;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            string Arg(string name, string fallback)
            {
                var i = Array.IndexOf(args, name);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
            }
            var app = Start(int.Parse(Arg("--port", "5080")), Arg("--ca", null), Arg("--data", null));
            Console.WriteLine($"LanveDor server on http://127.0.0.1:{new Uri(app.Urls.First()).Port} (also the proxy); CA certificate: {app.Services.GetService(typeof(CaFile))}");
            await app.WaitForShutdownAsync();
        }

        // Starts the server on 127.0.0.1:port (0 = any free port; read app.Urls) and returns it running; dispose to stop.
        // caPath: the PEM file of the CA (its key beside it), made if missing; default ca/ca.pem beside the program.
        // dataPath: the seed state; default data.json beside the program.
        public static WebApplication Start(int port, string caPath = null, string dataPath = null)
        {
            caPath ??= Path.Combine(AppContext.BaseDirectory, "ca", "ca.pem");
            dataPath ??= Path.Combine(AppContext.BaseDirectory, "data.json");
            var authority = new CertificateAuthority(caPath);
            var store = new Store(dataPath);

            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.AddSingleton(new CaFile(Path.GetFullPath(caPath)));
            builder.Services.AddSingleton(store);
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen =>
            {
                listen.Protocols = HttpProtocols.Http1;
                ConnectionDelegate plain = null;
                listen.Use(next => connection => ProxyConnect.OnConnection(connection, next, () => plain));
                listen.UseHttps(new HttpsConnectionAdapterOptions
                {
                    ServerCertificateSelector = (connection, sni) =>
                        authority.For(sni ?? connection?.Items[ProxyConnect.TunnelHost] as string ?? "localhost"),
                });
                listen.Use(next => plain = next);
            }));

            var app = builder.Build();
            var routes = new Routes(app, store);
            MobileApi.Map(routes);
            SchedulingApi.Map(routes);
            ReferralApi.Map(routes);
            OtherServices.Map(routes);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }
    }

    public record CaFile(string Path)
    {
        public override string ToString() => Path;
    }

    // One request as a handler sees it: the caller's account (when the route needs a token), the body, query and route values.
    public class Call
    {
        public HttpContext Http;
        public Store Store;
        public JObject Account;
        public Token Token;
        public string RawBody;
        public JToken Body;

        public JObject User => (JObject)Account["user"];
        public string Query(string name) => Http.Request.Query.FirstOrDefault(q => string.Equals(q.Key, name, StringComparison.OrdinalIgnoreCase)).Value.FirstOrDefault();
        public string Route(string name) => Http.Request.RouteValues[name] as string;
        public string Header(string name) => Http.Request.Headers[name].FirstOrDefault();
    }

    public class Reply
    {
        public int Status = 200;
        public JToken Json;
        public string Text;
        public byte[] Bytes;
        public string ContentType;

        public static Reply Ok(JToken json = null) => new Reply { Json = json };
        public static Reply With(int status, JToken json = null) => new Reply { Status = status, Json = json };

        // The back ends' error body (LanveDor.Services.Models.ErrorResponse), read by the app's error handling.
        public static Reply Error(int status, int code, string message, string detail = null) =>
            With(status, new JObject { ["Code"] = code, ["Message"] = message, ["Detail"] = detail });

        // Validation errors come as an array of ErrorResponse.
        public static Reply Errors(int status, IEnumerable<JObject> errors) => With(status, new JArray(errors));
    }

    public class Routes
    {
        // Codes of the app's ErrorResponseCodes (ForceLogout, InvalidToken, TokenExpired end a session).
        public const int Required = 1, NotFormattedCorrectly = 2, AssignmentInactive = 8, ForceLogout = 99, InvalidToken = 100, TokenExpired = 101;

        readonly WebApplication app;
        public Store Store { get; }

        public Routes(WebApplication app, Store store)
        {
            this.app = app;
            Store = store;
        }

        // Maps verb+pattern on the given hosts. tokenKind: null for open routes, else the kind of bearer token the route takes.
        public void Map(string verb, string[] hosts, string pattern, string tokenKind, Func<Call, Reply> handler)
        {
            app.MapMethods(pattern, new[] { verb }, async (HttpContext http) =>
            {
                string raw = null;
                if (http.Request.ContentLength > 0 || http.Request.Headers.TransferEncoding.Count > 0)
                    raw = await new StreamReader(http.Request.Body).ReadToEndAsync();
                Reply reply;
                lock (Store.Lock)
                {
                    reply = Handle(http, raw, tokenKind, handler);
                    if (reply.Json != null)
                    {
                        // Written out while the state cannot change under it.
                        reply.Text = reply.Json.ToString(Formatting.None);
                        reply.ContentType = "application/json; charset=utf-8";
                    }
                }
                await Write(http, reply);
            }).RequireHost(hosts);
        }

        Reply Handle(HttpContext http, string raw, string tokenKind, Func<Call, Reply> handler)
        {
            var call = new Call { Http = http, Store = Store, RawBody = raw };
            if (tokenKind != null)
            {
                var header = http.Request.Headers.Authorization.FirstOrDefault();
                var value = header != null && header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
                var token = Store.Find(value, tokenKind);
                if (token == null || token.Expires <= DateTime.UtcNow)
                {
                    http.Response.Headers.WWWAuthenticate = "Bearer error=\"invalid_token\"";
                    return token == null
                        ? Reply.Error(401, InvalidToken, "InvalidToken")
                        : Reply.Error(401, TokenExpired, "TokenExpired");
                }
                call.Token = token;
                call.Account = token.Account;
            }
            var contentType = http.Request.ContentType ?? "";
            if (raw != null && contentType.Contains("json"))
            {
                try
                {
                    using var reader = new JsonTextReader(new StringReader(raw)) { DateParseHandling = DateParseHandling.None };
                    call.Body = JToken.Load(reader);
                }
                catch (JsonException e)
                {
                    return Reply.Error(400, NotFormattedCorrectly, "Body is not JSON: " + e.Message);
                }
            }
            return handler(call);
        }

        static async Task Write(HttpContext http, Reply reply)
        {
            http.Response.StatusCode = reply.Status;
            if (reply.Text != null)
            {
                http.Response.ContentType = reply.ContentType ?? "text/plain; charset=utf-8";
                await http.Response.WriteAsync(reply.Text);
            }
            else if (reply.Bytes != null)
            {
                http.Response.ContentType = reply.ContentType ?? "application/octet-stream";
                await http.Response.Body.WriteAsync(reply.Bytes);
            }
        }
    }
}
