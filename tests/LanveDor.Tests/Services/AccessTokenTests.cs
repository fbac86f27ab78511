/*
 * Tests IAuthTokenProvider's expiry rules and ApiClient's refresh handling against the shared
 * TestApp's scripted server. The collection attribute groups these tests with the others that use
 * TestApp, and xUnit does not run tests of one collection in parallel. Each test sets tokens
 * through SetTokens, installs Server as the request handler, and calls ApiClient.Client. Server
 * only accepts R1 for a refresh, and only serves the user to A2.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using LanveDor.Services;
using LanveDor.Services.Providers;

namespace LanveDor.Tests.Services
{
    [Collection("LanveDor app")]
    public class AccessTokenTests
    {
        /// <summary>
        /// The refreshed tokens, A2 and R2, with a lifetime of 3600 seconds.
        /// </summary>
        const string NewToken = "{\"access_token\":\"A2\",\"refresh_token\":\"R2\",\"expires_in\":3600}";

        readonly IAuthTokenProvider tokens;

        public AccessTokenTests()
        {
            TestApp.Start();
            // xUnit creates a new instance for each test, so each test resolves the provider after
            // TestApp.Start.
            tokens = TestApp.Resolve<IAuthTokenProvider>();
        }

        // The server gives A2 for the refresh token R1 and serves the user only to A2.
        static (int, string) Server(string method, string path, string authorization, string body)
        {
            // Any other login body, such as a password grant or a different refresh token, gets
            // 400.
            if (method == "POST" && path == "/login")
                return body.Contains("grant_type=refresh_token") && body.Contains("refresh_token=R1") ? (200, NewToken) : (400, "");
            if (path == "/mobile/api/currentUser")
                return authorization == "Bearer A2" ? (200, "{\"FirstName\":\"Ann\"}") : (401, "");
            return (404, "");
        }

        /// <summary>
        /// The tests treat Created plus ExpiresSeconds as the moment the access token lapses; the
        /// refresh token is always R1.
        /// </summary>
        void SetTokens(string token, DateTime created, int expiresSeconds)
        {
            tokens.Token = token;
            tokens.RefreshToken = "R1";
            tokens.Created = created;
            tokens.ExpiresSeconds = expiresSeconds;
        }

        [Fact]
        public void AccessTokenIsValidUntilItExpires()
        {
            SetTokens("A1", DateTime.UtcNow, 60);
            Assert.True(tokens.HasValidAccessToken);

            // Created 61 seconds ago with a 60-second lifetime lies past its expiry.
            SetTokens("A1", DateTime.UtcNow.AddSeconds(-61), 60);
            Assert.False(tokens.HasValidAccessToken);
            Assert.True(tokens.HasValidRefreshToken);
        }

        [Fact]
        public async Task ExpiredTokenIsRefreshedBeforeTheCall()
        {
            // Created two hours ago with a one-hour lifetime, so the token is already stale before
            // the call and must be refreshed first.
            SetTokens("A1", DateTime.UtcNow.AddHours(-2), 3600);
            TestApp.Server.Handle = Server;

            var response = await TestApp.Resolve<ApiClient>().Client.GetAsync("/mobile/api/currentUser");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("A2", tokens.Token);
            Assert.Equal("R2", tokens.RefreshToken);
            Assert.True(tokens.HasValidAccessToken);
        }

        [Fact]
        public async Task CallRejectedWith401IsRetriedWithARefreshedToken()
        {
            // A1 is valid by time, so it is sent as is; the server answers 401, and the client has
            // to refresh and try again.
            SetTokens("A1", DateTime.UtcNow, 3600);
            TestApp.Server.Handle = Server;
            // TestApp is shared, so earlier requests are cleared to leave only this call's.
            TestApp.Server.Requests.Clear();

            var response = await TestApp.Resolve<ApiClient>().Client.GetAsync("/mobile/api/currentUser");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("A2", tokens.Token);
            // Exactly three requests in this order: the rejected call, the refresh, then the retry
            // with the new token.
            Assert.Collection(TestApp.Server.Requests,
                r => Assert.StartsWith("GET /mobile/api/currentUser Bearer A1", r),
                r => Assert.StartsWith("POST /login", r),
                r => Assert.StartsWith("GET /mobile/api/currentUser Bearer A2", r));
        }
    }
}
