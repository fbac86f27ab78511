/*
 * Variant of the base handler that authorizes with a separately managed external token instead of
 * the app's own. On a 401 it fetches a fresh external token and retries once with a rebuilt
 * request. A second 401 is returned to the caller.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.Proxy;
using LanveDor.Services.Helpers;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    public class ExternalClientHandler : EBClientHandler
    {
        private IExternalTokenProvider externalTokenProvider;

        public ExternalClientHandler(
            IAuthTokenProvider authTokenProvider,
            IUserAgentHelper userAgentHelper,
            IServerInfoProvider serverInfoProvider,
            IProxySimulator proxySimulator,
            IExternalTokenProvider externalTokenProvider) : base(authTokenProvider, userAgentHelper, serverInfoProvider, proxySimulator)
        {
            this.externalTokenProvider = externalTokenProvider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            // base.SendAsync calls the overridden AttachAccessToken, so the external token is
            // attached, not the app token.
            HttpResponseMessage httpResponse = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
            {
                // A sent HttpRequestMessage cannot be sent again, so a new one is built. It
                // carries only the method, the URI and, when present, the body re-sent as UTF-8
                // JSON text.
                HttpRequestMessage clonnedRequest = new HttpRequestMessage(request.Method, request.RequestUri);

                if (request.Content != null)
                {
                    clonnedRequest.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var contentString = await request.Content.ReadAsStringAsync().ConfigureAwait(false);

                    clonnedRequest.Content = new StringContent(contentString, Encoding.UTF8, "application/json");
                }

                // The returned token is not set here; the retry's AttachAccessToken reads the
                // freshly stored token back from the provider.
                await FetchExternalToken(clonnedRequest).ConfigureAwait(false);

                httpResponse = await base.SendAsync(clonnedRequest, cancellationToken).ConfigureAwait(false);
            }

            return httpResponse;
        }

        protected override async Task AttachAccessToken(HttpRequestMessage request)
        {
            string accessToken;
            // Unlike the base class, there is no refresh-token branch and no exception; a missing
            // token is fetched on demand.
            if (externalTokenProvider.HasValidAccessToken)
            {
                accessToken = externalTokenProvider.Token;
            }
            else
            {
                accessToken = await FetchExternalToken(request).ConfigureAwait(false);
            }

            request.Headers.Authorization = new AuthenticationHeaderValue(BEARER, accessToken);
        }

        private async Task<string> FetchExternalToken(HttpRequestMessage request)
        {
            var type = externalTokenProvider.GetType().Name;

            Log.Info("===================================");
            Log.Info($"[{type}] External Token is expired. Requesting new token.");
            Log.Info("===================================");

            // Yields null when the provider returns no token result.
            var externalToken = (await externalTokenProvider.FetchAndStoreToken().ConfigureAwait(false))?.AccessToken;

            return externalToken ?? null;
        }
    }
}
