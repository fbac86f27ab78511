/*
 * Retries a request once after a 401 Unauthorized by renewing the access token with the stored
 * refresh token. SendAsync first sends the request down the base handler chain. Only when the
 * reply is 401 and the token provider reports a valid refresh token does it copy the request, log
 * in again through the authentication service, put the new bearer token on the copy and send the
 * copy. The second response is returned as it is, so a second 401 is not retried.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.Services.Analytics.Measurements;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    public class RefreshTokenDelegatingHandler : BaseTokenDelegatingHandler
    {
        protected const string BEARER = "Bearer";
        readonly IAuthTokenProvider authTokenProvider;

        public RefreshTokenDelegatingHandler(
            EBClientHandler innerHandler,
            IAuthTokenProvider authTokenProvider,
            IApiDurationMeasurementFactory measurementFactory) : base(innerHandler, measurementFactory)
        {
            this.authTokenProvider = authTokenProvider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            // A copy is sent rather than the original because an HttpRequestMessage that has
            // already been sent cannot be sent again. The login is awaited before the retry so the
            // copy carries the fresh token.
            if (response.StatusCode == HttpStatusCode.Unauthorized && authTokenProvider.HasValidRefreshToken)
            {
                var clone = await CloneAsync(request).ConfigureAwait(false);
                await LoginWithRefreshToken(clone).ConfigureAwait(false);
                response = await base.SendAsync(clone, cancellationToken).ConfigureAwait(false);
            }

            return response;
        }

        async Task LoginWithRefreshToken(HttpRequestMessage request)
        {
            Log.Info("===================================");
            Log.Info("DelegatingHandler: Token is expired. Requesting new token using refresh_token");
            Log.Info("===================================");
            var authenticationService = App.CurrentApp.Resolve<IAuthenticationService>();
            var authenticationResult = await authenticationService.LoginWithRefreshToken(authTokenProvider.RefreshToken).ConfigureAwait(false);
            // The new result goes into the auth provider so later requests use it. The copy still
            // holds the old Authorization header taken from the original, so it is overwritten
            // here.
            authenticationService.UpdateAuthProvider(authenticationResult);

            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(BEARER, authenticationResult.AccessToken);
        }

        async Task<HttpRequestMessage> CloneAsync(HttpRequestMessage request)
        {
            // Only the method, URI, version and headers are carried over, plus an Accept of
            // application/json. Any body is re-read as text and rebuilt as UTF-8 JSON content.
            var clone = new HttpRequestMessage(request.Method, request.RequestUri);
            clone.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
            if (request.Content != null)
                clone.Content = new StringContent(await request.Content.ReadAsStringAsync().ConfigureAwait(false), Encoding.UTF8, "application/json");

            clone.Version = request.Version;

            // Headers are added without validation, so each value is copied as it stands.
            foreach (var header in request.Headers)
            {
                clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            return clone;
        }
    }
}
