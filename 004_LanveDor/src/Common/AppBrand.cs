using System;
using System.Collections.Generic;
using LanveDor.Features;
using Prism.Ioc;

namespace LanveDor.Common
{
    /// <summary>
    /// A brand of the app on one platform. Its web addresses follow the environment's web site (OAE URL),
    /// its colors are applied to <see cref="Colors"/> and its services are registered by the brand's type register.
    /// </summary>
    public class AppBrand : IBrand
    {
        /// <summary>
        /// Holds one brand per "name/platform" key, shared for the app's lifetime. Access is
        /// guarded by the lock in Get.
        /// </summary>
        private static readonly Dictionary<string, IBrand> brands = new Dictionary<string, IBrand>();
        private readonly IBrandTypeRegister typeRegister;
        private string webSite;

        /// <param name="name">The brand's name, e.g. RendaDex; its lower case is the deep link scheme, the web site's and the package's name.</param>
        public AppBrand(string name, string shortName, string platform, IBrandColors colors, IBrandTypeRegister typeRegister, string senderId)
        {
            var key = name.ToLowerInvariant();
            var isAndroid = platform == "Android";
            Name = name;
            ShortName = shortName;
            BrandColors = colors;
            this.typeRegister = typeRegister;
            webSite = $"https://www.{key}.example";
            DeeplinkScheme = key;
            AppId = $"com.lanvedor.{key}";
            // For example, "RDX" gives "RDXTEAM01".
            TeamId = shortName + "TEAM01";
            ContactUsEmail = $"support@{key}.example";
            // Any platform other than exactly "Android" is treated as iOS, and iOS gets no sender
            // id or FCM values.
            PushConstants = isAndroid
                ? new PushNotificationConstants($"{key}-android-app-key", $"{key}-android-app-secret", senderId, $"{key}-fcm-api-key", $"{key}-app", $"1:{senderId}:android:{key}")
                : new PushNotificationConstants($"{key}-ios-app-key", $"{key}-ios-app-secret", null, null, null, null);
            StoreConfig = new StoreConfig
            {
                BrowserUrl = isAndroid
                    ? $"https://play.google.com/store/apps/details?id={AppId}"
                    : $"https://apps.apple.com/app/{AppId}"
            };
            SolviTroConstants = new SolviTroConstants("mobile-data.cmp.example", $"{key}-android-domain", $"{key}-ios-domain", "en", "202305.1.0", null, null, null);
        }

        /// <summary>The brand of that name and platform, made once by <paramref name="create"/>.</summary>
        public static IBrand Get(string name, string platform, Func<IBrand> create)
        {
            // The lock makes concurrent callers share one instance, so create runs at most once
            // per key.
            lock (brands)
            {
                var key = name + "/" + platform;
                if (!brands.TryGetValue(key, out var brand))
                {
                    brands[key] = brand = create();
                }

                return brand;
            }
        }

        public string ShortName { get; }
        public string Name { get; }
        public PushNotificationConstants PushConstants { get; }
        public IBrandColors BrandColors { get; }
        public string ContactUsEmail { get; }
        public StoreConfig StoreConfig { get; }
        public string HockeyAppId { get; set; }
        public string DeeplinkScheme { get; }
        public string AppId { get; }
        public string TeamId { get; }
        public SolviTroConstants SolviTroConstants { get; }

        /// <summary>The brand's web site in the current environment, e.g. https://www.rendadex.example</summary>
        public string BrandUrl => webSite;
        /// <summary>
        /// These addresses are built on each read, so they follow SwitchEnvironment.
        /// </summary>
        public string ForgotPasswordHeaderUrl => $"{webSite}/Account/ForgotPassword";
        public string ApplyUrl => $"{webSite}/";
        public string ApplyAIOUrl => $"apply.{new Uri(webSite).Host.Replace("www.", string.Empty)}";
        public string AboutBrandUrl => $"{webSite}/about";
        public string TermsOfUseUrl => $"{webSite}/terms-of-use";
        public string PrivacyPolicyUrl => $"{webSite}/privacy-policy";
        public string OpenPaystubUrl => $"{webSite}/paystubs";
        public string SingleSignOnUrl => $"{webSite}/Account/SingleSignOn";
        public string LocationsUrl => $"{webSite}/locations";

        /// <summary>
        /// This overwrites the shared static Colors, so the last brand to call it sets the app's
        /// colors.
        /// </summary>
        public void InitializeColors()
        {
            Colors.BarBackground = BrandColors.BarBackground;
            Colors.DefaultForeground = BrandColors.DefaultForeground;
            Colors.ButtonBackground = BrandColors.ButtonBackground;
            Colors.MatchedJob = BrandColors.MatchedJob;
            Colors.JobOffer = BrandColors.JobOffer;
            Colors.AssignedJob = BrandColors.AssignedJob;
            Colors.PrimaryBrand = BrandColors.PrimaryBrand;
            Colors.SecondaryBrand = BrandColors.SecondaryBrand;
            Colors.SurveyBackground = BrandColors.SurveyBackground;
        }

        public void RegisterTypes(IContainerRegistry container)
        {
            typeRegister.RegisterTypes(container);
        }

        /// <summary>
        /// Points the brand's web addresses at the web site of the chosen environment.
        /// </summary>
        /// <param name="prefix">The environment's web site (its OAE URL).</param>
        public void SwitchEnvironment(string prefix)
        {
            if (Uri.IsWellFormedUriString(prefix, UriKind.Absolute))
            {
                webSite = prefix.TrimEnd('/');
            }
        }
    }
}
