/*
 * Builds a semicolon-separated user agent string from brand, app version, device platform, OS
 * version, user language and device model. It resolves the user provider lazily from the app
 * container on first use.
 */
using LanveDor.Services.Providers;
using Plugin.DeviceInfo;
using System;
using System.Text;

namespace LanveDor.Services.Helpers
{
    /// <summary>
    /// Used to generate a standardized user agent across
    /// all services
    /// </summary>
    public class UserAgentHelper : IUserAgentHelper
    {
        public const string USER_AGENT = "User-Agent";
        public UserAgentHelper()
        {
            // Resolution waits until UserProvider is first read, so constructing this helper does
            // not need IUserProvider to be registered yet.
            this.userProvider = new Lazy<IUserProvider>(() =>
            {
                return App.CurrentApp.Resolve<IUserProvider>();
            });
        }

        private Lazy<IUserProvider> userProvider;
        public IUserProvider UserProvider
        {
            get
            {
                return userProvider.Value;
            }
        }

        public string GetUserAgent()
        {
            var userAgent = new StringBuilder();
            userAgent.Append($"EB;{App.CurrentApp?.Brand?.ShortName};");
            userAgent.Append($"{App.CurrentApp?.AppVersion};");
            userAgent.Append($"{CrossDeviceInfo.Current.Platform};");
            userAgent.Append($"{CrossDeviceInfo.Current.VersionNumber};");
            // Falls back to "en" when there is no current user, culture or language name. A null
            // brand or version instead leaves an empty field, e.g. "EB;;".
            userAgent.Append($"{ UserProvider.CurrentUser?.PreferredCulture?.TwoLetterISOLanguageName ?? "en" };");
            // Model is the last field and has no trailing semicolon; a null model becomes an empty
            // string.
            userAgent.Append($"{ CrossDeviceInfo.Current.Model ?? "" }");
            return userAgent.ToString();
        }
    }
}
