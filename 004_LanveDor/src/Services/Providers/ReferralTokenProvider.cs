/*
 * Stores a referral access token, its creation time and its lifetime in app settings under
 * referral-specific keys. It can fetch a new token from IAuthenticationService, which is resolved
 * from the running app at call time. FetchAndStoreToken writes all three settings; after that,
 * HasValidAccessToken tells whether the token is still within its lifetime.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Extensions;

namespace LanveDor.Services.Providers
{
    public class ReferralTokenProvider : IReferralTokenProvider
    {
        private readonly IAppSettingsService appSettings;

        public ReferralTokenProvider(IAppSettingsService appSettings)
        {
            this.appSettings = appSettings;
        }


        public string Token
        {
            get => appSettings.Current.GetValueOrDefault("referral_auth_token", string.Empty);
            set => appSettings.Current.AddOrUpdateValue("referral_auth_token", value);
        }

        public DateTime Created
        {
            get => appSettings.Current.GetValueOrDefault("referral_auth_created", new DateTime());
            // Converted to UTC because HasValidAccessToken compares against DateTime.UtcNow, while
            // FetchAndStoreToken passes local time.
            set => appSettings.Current.AddOrUpdateValue("referral_auth_created", value.ToUniversalTime());
        }

        public int ExpiresSeconds
        {
            get => appSettings.Current.GetValueOrDefault("referral_auth_expires", 0);
            set => appSettings.Current.AddOrUpdateValue("referral_auth_expires", value);
        }

        public bool HasValidAccessToken =>
            Token.IsNotEmpty() && Created.AddSeconds(ExpiresSeconds) > DateTime.UtcNow;

        public async Task<Models.ExternalToken> FetchAndStoreToken()
        {
            Models.ExternalToken result = await App.CurrentApp.Resolve<IAuthenticationService>().GetReferralToken()
                                                   .ConfigureAwait(false);

            // A null result leaves the previously stored token untouched and is still returned to
            // the caller.
            if (result != null)
            {
                Token = result.AccessToken;
                Created = DateTime.Now;
                // If ExpiresIn does not fit in an int, Convert.ToInt32 throws after Token and
                // Created have already been written.
                ExpiresSeconds = Convert.ToInt32(result.ExpiresIn);
            }

            return result;
        }


        public override string ToString()
        {
            return string.Format("[ReferralTokenProvider: Token={0},\nCreated={1},\nExpiresSeconds={2},\nHasValidAccessToken={3}]", Token, Created, ExpiresSeconds, HasValidAccessToken);
        }
    }
}
