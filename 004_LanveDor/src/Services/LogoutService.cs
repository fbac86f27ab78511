/*
 * Tears down a signed-in session in a fixed order. First the static login flag and the three
 * providers' tokens are reset. Next, push, PIN and cache work runs inside one try block, and then
 * demo mode and navigation follow. Logout is ForceLogout with navigation left on. IsLoggedOut only
 * reads the static App.IsLoggedIn flag, which ForceLogout sets to false.
 */
using System.Threading.Tasks;
using LanveDor.Environment;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;

namespace LanveDor.Services
{
    /// <summary>
    /// Ends the session: forgets the tokens, the cached data and the PIN, stops push for the user,
    /// leaves demo mode when in it, and returns to the login page.
    /// </summary>
    public class LogoutService : ILogoutService
    {
        private const string LOGIN_PAGE = "app:///LoginPage";

        private readonly IAuthTokenProvider authTokenProvider;
        private readonly ISchedulingTokenProvider schedulingTokenProvider;
        private readonly IReferralTokenProvider referralTokenProvider;
        private readonly IApplicationStateManager applicationStateManager;
        private readonly IPushNotificationService pushNotificationService;
        private readonly ICacheService cacheService;
        private readonly ISecurityRepository securityRepository;

        public LogoutService(IAuthTokenProvider authTokenProvider,
                             ISchedulingTokenProvider schedulingTokenProvider,
                             IReferralTokenProvider referralTokenProvider,
                             IApplicationStateManager applicationStateManager,
                             IPushNotificationService pushNotificationService,
                             ICacheService cacheService,
                             ISecurityRepository securityRepository)
        {
            this.authTokenProvider = authTokenProvider;
            this.schedulingTokenProvider = schedulingTokenProvider;
            this.referralTokenProvider = referralTokenProvider;
            this.applicationStateManager = applicationStateManager;
            this.pushNotificationService = pushNotificationService;
            this.cacheService = cacheService;
            this.securityRepository = securityRepository;
        }

        public Task Logout()
        {
            return ForceLogout(false);
        }

        /// <summary>
        /// skipNavigation lets a caller run the whole cleanup but leave out the final push of the
        /// login page. It defaults to false, as Logout also passes.
        /// </summary>
        public async Task ForceLogout(bool skipNavigation = false)
        {
            Log.Trace(this, $"skipNavigation={skipNavigation}");

            // The flag and the tokens are reset before the try block, so they are reset even when
            // a later step throws.
            App.IsLoggedIn = false;
            ClearTokens();

            // All five steps share one try. If one throws, the steps after it are skipped and the
            // error is only logged, then logout carries on. For example, a failing RemovePin
            // leaves the PIN bypass and the cache untouched.
            try
            {
                pushNotificationService.DeregisterFromNotifications();
                await securityRepository.RemovePin();
                await securityRepository.SetPinBypass(false);
                cacheService.Clear();
                cacheService.ResetAppEvents();
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }

            if (applicationStateManager.IsInDemoMode)
            {
                // Back to the real services; demo data lived only in memory.
                applicationStateManager.DisableDemoMode();
            }

            // Navigation comes last, after demo mode has been left.
            if (!skipNavigation)
            {
                await App.CurrentApp.NavigateAsync(LOGIN_PAGE);
            }
        }

        public bool IsLoggedOut()
        {
            return !App.IsLoggedIn;
        }

        /// <summary>
        /// An empty string and an expiry of zero mark each provider as holding no token. Only the
        /// auth provider has a refresh token, so only its refresh token is reset.
        /// </summary>
        private void ClearTokens()
        {
            authTokenProvider.Token = string.Empty;
            authTokenProvider.RefreshToken = string.Empty;
            authTokenProvider.ExpiresSeconds = 0;

            schedulingTokenProvider.Token = string.Empty;
            schedulingTokenProvider.ExpiresSeconds = 0;

            referralTokenProvider.Token = string.Empty;
            referralTokenProvider.ExpiresSeconds = 0;
        }
    }
}
