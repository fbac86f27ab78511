/*
 * Innermost HTTP handler that authenticates, labels and times the app's requests. SendAsync
 * attaches a bearer token, adds the User-Agent, sends, and then feeds the response's Date header
 * to the server-offset provider. AttachAccessToken uses the stored access token, or refreshes
 * through the authentication service when only the refresh token is valid. It is virtual so
 * subclasses can source tokens elsewhere. LogRequest and LogResponse work as a pair: the stopwatch
 * returned by the first must be passed to the second.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.Proxy;
using LanveDor.Services.Helpers;
using LanveDor.Services.Providers;

using Newtonsoft.Json;

namespace LanveDor.Services
{
    public class EBClientHandler : HttpClientHandler
    {
        protected const string BEARER = "Bearer";

        protected readonly IAuthTokenProvider authTokenProvider;

        protected readonly IUserAgentHelper userAgentHelper;

        protected readonly IServerInfoProvider serverInfoProvider;

        protected readonly IProxySimulator proxySimulator;

        public EBClientHandler(IAuthTokenProvider authTokenProvider, IUserAgentHelper userAgentHelper, IServerInfoProvider serverInfoProvider, IProxySimulator proxySimulator)
        {
            // Redirects are followed automatically, and the system default proxy is used only when
            // one exists.
            AllowAutoRedirect = true;
            Proxy = System.Net.WebRequest.DefaultWebProxy;
            UseProxy = Proxy != null;

            this.authTokenProvider = authTokenProvider;
            this.userAgentHelper = userAgentHelper;
            this.serverInfoProvider = serverInfoProvider;
            this.proxySimulator = proxySimulator;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Runs before sending, so a request with no usable token throws here and never reaches
            // the network.
            await AttachAccessToken(request).ConfigureAwait(false);
            // TryAddWithoutValidation skips header-format checks and does not throw on a rejected
            // value.
            request.Headers.TryAddWithoutValidation("User-Agent", userAgentHelper.GetUserAgent());
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            // Runs for every response, whatever its status code; the header value may be null when
            // the server sends no Date.
            serverInfoProvider.UpdateServerOffset(response.Headers.Date);

            return response;
        }

        protected virtual async Task AttachAccessToken(HttpRequestMessage request)
        {
            if (authTokenProvider.HasValidAccessToken)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue(BEARER, authTokenProvider.Token);
            }
            else if (authTokenProvider.HasValidRefreshToken)
            {
                await LoginWithRefreshToken(request).ConfigureAwait(false);
            }
            else
            {
                // Neither token is usable, so this exception propagates out of SendAsync.
                throw new ArgumentException("Invalid RefreshToken");
            }
        }

        private async Task LoginWithRefreshToken(HttpRequestMessage request)
        {
            Log.Info("===================================");
            Log.Info("Token is expired. Requesting new token using refresh_token");
            Log.Info("===================================");

            // Resolved from the app container on each refresh rather than injected.
            var authenticationService = App.CurrentApp.Resolve<IAuthenticationService>();
            var refreshTokenResult = await authenticationService.LoginWithRefreshToken(authTokenProvider.RefreshToken)
                                                                 .ConfigureAwait(false);
            // Storing the result lets later requests take the access-token branch directly.
            authenticationService.UpdateAuthProvider(refreshTokenResult);

            request.Headers.Authorization = new AuthenticationHeaderValue(BEARER, refreshTokenResult.AccessToken);
        }

        protected System.Diagnostics.Stopwatch LogRequest(HttpRequestMessage httpRequest)
        {
            var sw = new System.Diagnostics.Stopwatch();
            // Started before the log text is built, so the measured time includes formatting and
            // body reading.
            sw.Start();

            System.Text.StringBuilder requestLog = new System.Text.StringBuilder();

            requestLog.AppendLine("===================================");
            requestLog.AppendLine($"Request for {httpRequest.RequestUri}");
            requestLog.AppendLine("===================================");
            requestLog.AppendLine($"Method: {httpRequest.Method}");
            requestLog.AppendLine($"Version: {httpRequest.Version}");
            requestLog.AppendLine($"Headers");

            foreach (var requestHeader in httpRequest.Headers)
            {
                // Authorization values are redacted so tokens stay out of the log; header names
                // match case-insensitively.
                if (string.Equals(requestHeader.Key, "Authorization", StringComparison.OrdinalIgnoreCase))
                {
                    requestLog.AppendLine(requestHeader.Key + " : [redacted]");
                    continue;
                }
                // Header values are multi-valued, so each one is serialized as a JSON array, e.g.
                // Accept : ["application/json"].
                requestLog.AppendLine(requestHeader.Key + " : " + JsonConvert.SerializeObject(requestHeader.Value));
            }

            requestLog.AppendLine($"Properties");

            foreach (var requestProperty in httpRequest.Properties)
            {
                requestLog.AppendLine(requestProperty.Key + " : " + JsonConvert.SerializeObject(requestProperty.Value));
            }

            if (httpRequest.Content != null)
            {
                requestLog.AppendLine("===================================");
                // Blocks while the body is read synchronously.
                requestLog.AppendLine(httpRequest.Content?.ReadAsStringAsync().Result);
                requestLog.AppendLine("===================================");
            }

            Log.Info(requestLog.ToString());
            return sw;
        }

        protected void LogResponse(string responseContent, string requestUri, ref System.Diagnostics.Stopwatch sw)
        {
            // Stopping here ends the time span begun in LogRequest.
            sw.Stop();

            System.Text.StringBuilder responseLog = new System.Text.StringBuilder();

            responseLog.AppendLine("===================================");
            // The "c" format prints elapsed time as, e.g., 00:00:01.2345678.
            responseLog.AppendLine("Response for call to " + requestUri + " took " + sw.Elapsed.ToString("c") + " to complete");
            responseLog.AppendLine("===================================");
            responseLog.AppendLine(responseContent);
            responseLog.AppendLine("===================================");

            Log.Info(responseLog.ToString());
        }
    }
}
