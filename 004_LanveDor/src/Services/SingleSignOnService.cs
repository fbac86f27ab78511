/*
 * Wraps a target URL in the brand's single sign-on address so the link opens with the user signed
 * in. The wrapping happens only when a current user exists and the access token is valid.
 * Otherwise the original URL is returned unchanged, including null.
 */
using System;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    public class SingleSignOnService : ISingleSignOnService
    {
        private const string QUERY_STRING = "token={0}&userId={1}&redirect={2}";

        IAuthTokenProvider AuthTokenProvider { get; }
        IUserProvider UserProvider { get; }

        public SingleSignOnService(IAuthTokenProvider authTokenProvider, IUserProvider userProvider)
        {
            AuthTokenProvider = authTokenProvider;
            UserProvider = userProvider;
        }

        public string CreateSingleSignOnUrl(string originalUrl)
        {
            var currentUser = UserProvider.CurrentUser;
            var currentBrand = App.CurrentApp.Brand;
            if (currentUser != null && AuthTokenProvider.HasValidAccessToken)
            {
                var builder = new UriBuilder(currentBrand.SingleSignOnUrl);
                // Escaping keeps the target's own ? and & inside the redirect value. A null URL
                // becomes an empty redirect.
                builder.Query = string.Format(QUERY_STRING, AuthTokenProvider.Token, currentUser.OaeUserId, Uri.EscapeDataString(originalUrl ?? string.Empty));
                return builder.ToString();
            }

            return originalUrl;
        }
    }
}
