/*
 * Keeps bearer access-token and refresh-token data in app settings, with no fields caching it, so
 * every property read or write goes straight to IAppSettingsService.Current under its own key. The
 * validity checks combine the stored creation time and lifetime with the current UTC clock.
 */
using System;
using LanveDor.Extensions;

namespace LanveDor.Services.Providers
{
    public class BearerTokenProvider : IAuthTokenProvider
    {
        private readonly IAppSettingsService appSettings;

        public BearerTokenProvider(IAppSettingsService appSettings)
        {
            this.appSettings = appSettings;
        }


        public string Token
        {
            get => appSettings.Current.GetValueOrDefault("auth_token", string.Empty);
            set => appSettings.Current.AddOrUpdateValue("auth_token", value);
        }

        public DateTime Created
        {
            get => appSettings.Current.GetValueOrDefault("auth_created", new DateTime());
            // Stored as UTC so that HasValidAccessToken can compare it directly with
            // DateTime.UtcNow.
            set => appSettings.Current.AddOrUpdateValue("auth_created", value.ToUniversalTime());
        }

        public int ExpiresSeconds
        {
            get => appSettings.Current.GetValueOrDefault("auth_expires", 0);
            set => appSettings.Current.AddOrUpdateValue("auth_expires", value);
        }

        public string RefreshToken
        {
            get => appSettings.Current.GetValueOrDefault("auth_refresh_token", string.Empty);
            set => appSettings.Current.AddOrUpdateValue("auth_refresh_token", value);
        }

        /// <summary>
        /// Valid while a token exists and Created plus ExpiresSeconds is still later than now; e.g.
        /// created 10:00 UTC with 3600 seconds stays valid until just before 11:00 UTC. With
        /// nothing stored, the defaults are an empty token, year-one Created and zero seconds,
        /// which all read as invalid.
        /// </summary>
        public bool HasValidAccessToken => 
            Token.IsNotEmpty() && Created.AddSeconds(ExpiresSeconds) > DateTime.UtcNow;

        /// <summary>
        /// Only checks that a refresh token is present; no expiry is stored for it.
        /// </summary>
        public bool HasValidRefreshToken => RefreshToken.IsNotEmpty();

        public bool HasValidTokens => HasValidAccessToken && HasValidRefreshToken;



        public override string ToString()
        {
            return string.Format("[BearerTokenProvider: Token={0},\nCreated={1},\nExpiresSeconds={2},\nRefreshToken={3},\nHasValidAccessToken={4},\nHasValidRefreshToken={5},\nHasValidTokens={6}]", Token, Created, ExpiresSeconds, RefreshToken, HasValidAccessToken, HasValidRefreshToken, HasValidTokens);
        }
    }
}
