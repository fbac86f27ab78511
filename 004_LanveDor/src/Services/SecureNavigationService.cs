/*
 * Puts pages that show personal data behind a PIN unlock that lapses ten minutes after the last
 * navigation. Every navigation passes through NavigateInternal. It records the origin and
 * destination page names for a duration measurement, checks CanNavigateTo, and then either routes
 * through the PIN challenge or navigates and extends the unlock. The unlock flag, last page, timer
 * and demo-mode flag are static, so all instances share one lock state. When the timer fires,
 * OnPinExpiry locks and tells the current page's view model if that page is no longer allowed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Behaviors;
using Prism.Common;
using Prism.Events;
using Prism.Ioc;
using Prism.Logging;
using Prism.Navigation;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Services.Analytics.Measurements;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using System.Timers;
using LanveDor.Common;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Xamarin.Forms;
using ApplicationProvider = Prism.Common.ApplicationProvider;

namespace LanveDor.Services
{
    public class SecureNavigationService : PageNavigationService, ISecureNavigationService
    {
        /// <summary>
        /// The previous destination becomes the origin of the next measurement. It is set even when
        /// the navigation is then sent to the PIN page.
        /// </summary>
        static string lastPage = null;
        readonly ISecurityRepository securityRepository;
        readonly IUserProvider userProvider;
        readonly INavigationDurationMeasurement navigationDurationMeasurement;

        public static bool IsUnlocked { get; private set; }

        private static readonly TimeSpan PIN_EXPIRY_TIMESPAN = TimeSpan.FromMinutes(10);
        private static readonly string[] SECURED_PAGES = { "ProfilePage", "EditProfilePage", "PayStubDetailsPage", "PayStubsPage", "MyActivityPage", "MyInfoPage" };
        /// <summary>
        /// The timer is created and the demo-mode event subscribed only by the first instance.
        /// AutoReset is false, so the timer fires once per reset.
        /// </summary>
        static Timer expiryTimer;
        static bool isInDemoMode;

        public SecureNavigationService(IContainerExtension container,
                                       IApplicationProvider applicationProvider, IPageBehaviorFactory pageBehaviorFactory,
                                       ISecurityRepository securityRepository, IUserProvider userProvider,
                                       INavigationDurationMeasurement navigationDurationMeasurement) : base(container, applicationProvider,
                                                                                         pageBehaviorFactory)
        {
            if (expiryTimer == null)
            {
                expiryTimer = new Timer(PIN_EXPIRY_TIMESPAN.TotalMilliseconds);
                expiryTimer.Elapsed += OnPinExpiry;
                expiryTimer.AutoReset = false;

                // In demo mode, secured pages need no PIN; see CanNavigateTo.
                container.Resolve<IEventAggregator>().GetEvent<ApplicationStateChangedEvent>().Subscribe(args => { isInDemoMode = args.IsInDemoMode; });
            }

            this.securityRepository = securityRepository;
            this.userProvider = userProvider;
            this.navigationDurationMeasurement = navigationDurationMeasurement;

        }

        /// <summary>
        /// The binding context of the page currently shown under the app's MainPage, or null if
        /// there is no page.
        /// </summary>
        static object CurrentViewModel => PageUtilities.GetCurrentPage(((Application)App.CurrentApp).MainPage)?.BindingContext;

        protected override async Task<INavigationResult> NavigateInternal(Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = new bool?(), bool animated = true)
        {
            try
            {
                navigationDurationMeasurement.OriginatingScreen = lastPage;

                var pageName = GetPageName(uri);
                lastPage = pageName;
                navigationDurationMeasurement.DestinationScreen = pageName;

                // A blocked navigation still reports Success = true, and the finally block still
                // stops and tracks the measurement on this path.
                if (!CanNavigateTo(pageName, parameters))
                {
                    await PromptPinChallenge(uri, parameters, useModalNavigation, animated);
                    return new NavigationResult() { Success = true };
                }

                navigationDurationMeasurement.Start();
                // Each allowed navigation restarts the ten-minute window while unlocked, so expiry
                // counts from the last navigation.
                RolloverUnlock();
                return await base.NavigateInternal(uri, parameters, useModalNavigation, animated);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return new NavigationResult() { Success = false, Exception = e };
            }
            finally
            {
                navigationDurationMeasurement.Stop();
                navigationDurationMeasurement.TrackMeasurement();
            }
        }

        /// <summary>
        /// The PIN page is shown only when the user has last-four SSN digits and the PIN bypass is
        /// off. Otherwise the navigation goes straight to the target even while locked. The target
        /// URI is passed as pinForwardingPage so the PIN page can continue there. The state is
        /// Verification if a PIN exists and Creation if not.
        /// </summary>
        async Task PromptPinChallenge(Uri uri, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            var pageName = GetPageName(uri);
            var isSecuredPage = SECURED_PAGES.Contains(pageName);
            var hasSSN = userProvider.CurrentUser?.LastFourSSN.IsNotEmpty() == true;
            var isPinBypassed = await securityRepository.GetPinBypass();

            parameters?.TryGetValue("pinChallengeResult", out bool? wasPinChallengeSuccessful);

            if (hasSSN && !isPinBypassed)
            {
                var pinIsSet = await securityRepository.IsPinSet();
                parameters = parameters ?? new NavigationParameters();
                parameters.Add("pinForwardingPage", uri?.ToString());
                parameters.Add("pinScreenState", pinIsSet ? PinScreenState.Verification : PinScreenState.Creation);

                // If the PIN page is already showing, its view model is redirected instead of
                // pushing a second PIN page modally.
                if (CurrentViewModel is PinEntryPageViewModel vm)
                {
                    vm.Redirect(uri.ToString(), parameters);
                }
                else
                {
                    await base.NavigateInternal("PinEntryPage", parameters, true, true);
                }
                return;
            }

            await base.NavigateInternal(uri, parameters, useModalNavigation, animated);
        }

        /// <summary>
        /// Returns false when the page is in SECURED_PAGES, the service is locked and demo mode is
        /// off, or when the parameters carry pinChallengeResult = false. For example,
        /// "PayStubsPage" while locked outside demo mode gives false. A null or true result does
        /// not block.
        /// </summary>
        public bool CanNavigateTo(string pageName, INavigationParameters parameters = null)
        {
            bool? wasPinChallengeSuccessful = null;
            parameters?.TryGetValue("pinChallengeResult", out wasPinChallengeSuccessful);

            var requiresPin = SECURED_PAGES.Contains(pageName)
                              && !IsUnlocked
                              && !isInDemoMode;
            return !requiresPin && wasPinChallengeSuccessful != false;
        }

        /// <summary>
        /// The timer is restarted before the flag is set.
        /// </summary>
        public void Unlock()
        {
            ResetTimer();
            IsUnlocked = true;
        }

        public void Lock() => IsUnlocked = false;

        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread. The lock goes through the secure
        /// services from App.MasterNavigation. Any exception is logged and swallowed so it does not
        /// escape the timer callback.
        /// </summary>
        protected static void OnPinExpiry(object sender, ElapsedEventArgs e)
        {
            try
            {
                var secureServices = App.MasterNavigation.GetSecureServices();
                secureServices.Lock();

                var currentPage = PageUtilities.GetCurrentPage(((Application)App.CurrentApp).MainPage);

                // The page's class name is compared with SECURED_PAGES, so a secured page class
                // must be named exactly as listed. A page that is still allowed is left alone.
                if (secureServices.CanNavigateTo(currentPage.GetType().Name)) return;

                PageUtilities.InvokeViewAndViewModelAction<NavigationAwareViewModelBase>(currentPage, v =>
                {
                    v.PinExpired(false);
                });
            }
            catch (Exception ee)
            {
                Log.Error(ee);
            }
        }

        public void RolloverUnlock()
        {
            if (IsUnlocked)
            {
                Unlock();
            }
        }

        /// <summary>
        /// Stopping, re-enabling, setting the interval and starting again makes the countdown begin
        /// from the full ten minutes.
        /// </summary>
        static void ResetTimer()
        {
            expiryTimer.Stop();
            expiryTimer.Enabled = true;
            expiryTimer.Interval = PIN_EXPIRY_TIMESPAN.TotalMilliseconds;
            expiryTimer.Start();
        }

        /// <summary>
        /// The name comes from the last URI segment, so for a nested URI only the final page is
        /// checked against the secured list.
        /// </summary>
        string GetPageName(Uri uri)
        {
            if (uri == null)
                return null;

            var segments = UriParsingHelper.GetUriSegments(uri);
            return UriParsingHelper.GetSegmentName(segments?.LastOrDefault());
        }

        /// <summary>
        /// Lets navigation done outside NavigateInternal set the origin for the next measurement.
        /// </summary>
        public void UpdateLastPage(Uri uri)
        {
            lastPage = GetPageName(uri);
        }
    }
}
