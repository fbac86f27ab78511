/*
 * Persists a scheduling access token, when it was created and how many seconds it lasts, each
 * under its own scheduling key in app settings. FetchAndStoreToken resolves IAuthenticationService
 * from the current app, requests a scheduling token and saves its three parts. HasValidAccessToken
 * then checks those saved values against the UTC clock.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Extensions;

namespace LanveDor.Services.Providers
{
    public class SchedulingTokenProvider : ISchedulingTokenProvider
    {
        private readonly IAppSettingsService appSettings;

        public SchedulingTokenProvider(IAppSettingsService appSettings)
        {
            this.appSettings = appSettings;
        }


        public string Token
        {
            get => appSettings.Current.GetValueOrDefault("scheduling_auth_token", string.Empty);
            set => appSettings.Current.AddOrUpdateValue("scheduling_auth_token", value);
        }

        public DateTime Created
        {
            get => appSettings.Current.GetValueOrDefault("scheduling_auth_created", new DateTime());
            // Saved as UTC; FetchAndStoreToken supplies DateTime.Now, and the expiry check works
            // in UTC.
            set => appSettings.Current.AddOrUpdateValue("scheduling_auth_created", value.ToUniversalTime());
        }

        public int ExpiresSeconds
        {
            get => appSettings.Current.GetValueOrDefault("scheduling_auth_expires", 0);
            set => appSettings.Current.AddOrUpdateValue("scheduling_auth_expires", value);
        }

        /// <summary>
        /// E.g. Created 08:00 UTC with ExpiresSeconds 1800 is valid until just before 08:30 UTC. An
        /// empty token, or no saved values, reads as invalid.
        /// </summary>
        public bool HasValidAccessToken =>
            Token.IsNotEmpty() && Created.AddSeconds(ExpiresSeconds) > DateTime.UtcNow;

        public async Task<Models.ExternalToken> FetchAndStoreToken()
        {
            Models.ExternalToken result = await App.CurrentApp.Resolve<IAuthenticationService>().GetSchedulingToken()
                                                    .ConfigureAwait(false);

            // When the service returns null, nothing is overwritten and null is passed back.
            if (result != null)
            {
                Token = result.AccessToken;
                Created = DateTime.Now;
                // A lifetime too large for an int makes Convert.ToInt32 throw, leaving Token and
                // Created already updated.
                ExpiresSeconds = Convert.ToInt32(result.ExpiresIn);
            }

            return result;
        }


        public override string ToString()
        {
            return string.Format("[SchedulingTokenProvider: Token={0},\nCreated={1},\nExpiresSeconds={2},\nHasValidAccessToken={3}]", Token, Created, ExpiresSeconds, HasValidAccessToken);
        }
    }
}
