/*
 * Runs the app's launch sequence and picks the first page: the login page, the home page, a
 * pending push or shortcut target, or an application-status page. Begin first applies remote UI
 * feature flags, writes to each Akavache cache and reads the PIN state, then decides from token
 * validity and connectivity whether login can be skipped. When it can, the user and config
 * refreshes are zipped so that PopulateStartupData gets both, and it then runs the opt-out check
 * and the navigation. The userHadCache and configHadCache fields are set in Begin and read later
 * by StartRefresh, so that order matters. Any failure is routed through OnError, which sends the
 * user to the login page.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Newtonsoft.Json;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Essentials;
using System.Net.Http;
using LanveDor.Utils;
using System.Reactive.Linq;
using Akavache;
using System.Reactive.Subjects;
using System.Reactive;

namespace LanveDor
{
    public class StartupFlow : IStartupFlow
    {
        private readonly INavigationService navigationService;
        private readonly IAuthTokenProvider authTokenProvider;
        private readonly IAuthenticationService authenticationService;
        private readonly IConfigProvider configProvider;
        private readonly IUserProvider userProvider;
        private readonly IPushNotificationService pushService;
        private readonly IPermissions permissions;
        private readonly ILogoutService logoutService;
        private readonly IConnectivityService connectivityService;
        private readonly IEventAggregator eventAggregator;
        private readonly ISecurityRepository securityRepository;
        private readonly IEnvironmentRepository environmentRepository;
        private readonly IBrand brand;
        /// <summary>
        /// The one public field here, exposing the UI config provider that ToggleFeatures reads.
        /// </summary>
        public readonly IUIConfigProvider uIConfigProvider;
        private readonly ISegmentAnalytics _segmentAnalytics;
        private readonly IModalService _modelService;

        public StartupFlow(INavigationService navigationService, 
                           IAuthTokenProvider authTokenProvider,
                           IAuthenticationService authenticationService,
                           IConfigProvider configProvider,
                           IUserProvider userProvider,
                           IPushNotificationService pushService,
                           IPermissions permissions,
                           ILogoutService logoutService,
                           IConnectivityService connectivityService,
                           IEventAggregator eventAggregator,
                           ISecurityRepository securityRepository,
                           IEnvironmentRepository environmentRepository,
                           IUIConfigProvider uIConfigProvider,
                           IBrand brand,
                           IModalService modalService,
                           ISegmentAnalytics segmentAnalytics)
        {
            this.eventAggregator = eventAggregator;
            this.navigationService = navigationService;
            this.authTokenProvider = authTokenProvider;
            this.authenticationService = authenticationService;
            this.configProvider = configProvider;
            this.userProvider = userProvider;
            this.pushService = pushService;
            this.permissions = permissions;
            this.logoutService = logoutService;
            this.connectivityService = connectivityService;
            this.securityRepository = securityRepository;
            this.environmentRepository = environmentRepository;
            this.brand = brand;
            this.uIConfigProvider = uIConfigProvider;
            this._segmentAnalytics = segmentAnalytics;
            this._modelService = modalService;
        }

        public async Task Begin()
        {
            // Begin is the entry point, and it runs every other step in this class in a fixed
            // order.
            Log.Trace(this, null, null, "Begin");

            try
            {
                PublishStepEvent("CheckingAuthentication");

                #region MobileConfig

                // Feature flags are registered before any navigation, so every page opened later
                // sees them already set.
                await this.ToggleFeatures();
                FeatureToggleRegistry.Add(Feature.ShowAccessibilityStatement, true);

                #endregion

                await PreloadStorages();

                // From here Begin takes one of two paths: the cached or refreshed user path, or
                // the login path.
                if (ShouldSkipLogin())
                {
                    PublishStepEvent("GettingAccountInfo");
                    // Recorded before the refreshes start so that StartRefresh later knows which
                    // providers were served from cache and still need a network refresh.
                    userHadCache = userProvider.HasCachedData();
                    configHadCache = configProvider.HasCachedData();

                    var userRefreshFlow = userHadCache ? userProvider.RefreshWithCache() : userProvider.Refresh(false);
                    var configRefreshFlow = configHadCache ? configProvider.RefreshWithCache() : configProvider.Refresh();

                    // Zip pairs the first user with the first config and calls
                    // PopulateStartupData, which yields an observable of Task. The inner await
                    // gets that Task and the outer await runs it, so navigation finishes before
                    // the finally block.
                    await (await userRefreshFlow.Zip(configRefreshFlow, PopulateStartupData).GetAwaiter());
                }
                else
                {
                    PublishStepEvent("AlmostThere");
                    await GoToLogin().ConfigureAwait(false);
                }
            }
            catch (Exception error)
            {
                // OnError is async void, so Begin does not wait for its navigation before running
                // the finally block.
                OnError(error);
            }
            finally
            {
                // Runs on success and on failure alike, so the startup flag is always cleared.
                App.IsStartingUp = false;
                Log.Trace(this, "Startup finished", null, "Begin");
                if (VersionTracking.IsFirstLaunchEver)
                    _segmentAnalytics.TRACK_APP_INSTALLED();

                // First launch of a new build that is not the first launch ever counts as an
                // update. A fresh install fires only the install event.
                if (!VersionTracking.IsFirstLaunchEver && VersionTracking.IsFirstLaunchForCurrentBuild)
                    _segmentAnalytics.TRACK_APP_UPDATED();
            }
        }

        /// <summary>
        /// Writes a marker into each of the four caches, then reads the PIN state. Any failure is
        /// logged and swallowed so that startup goes on.
        /// </summary>
        async Task PreloadStorages()
        {
            try
            {
                await BlobCache.LocalMachine.InsertObject("Initialized", true).GetAwaiter();
                await BlobCache.InMemory.InsertObject("Initialized", true).GetAwaiter();
                await BlobCache.Secure.InsertObject("Initialized", true).GetAwaiter();
                await BlobCache.UserAccount.InsertObject("Initialized", true).GetAwaiter();

                // The results of these two calls are not used here.
                await securityRepository.IsPinSet();
                await securityRepository.GetPinBypass();
            }
            catch (Exception error)
            {
                Log.Error(error);
            }
        }

        /// <summary>
        /// Both flags are written in Begin and read in StartRefresh; they stay false when the login
        /// path was taken.
        /// </summary>
        private bool userHadCache;
        private bool configHadCache;
        /// <summary>
        /// Replaces the navigation stack with the home page and passes AppStartup = true to it.
        /// Notification registration comes only after that navigation.
        /// </summary>
        public async Task GoToRoot()
        {
            Log.Trace(this, null, null, "GoToRoot");

            var parameters = new NavigationParameters();
            parameters.Add("AppStartup", true);

            await navigationService.SafeNavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage", parameters);

            if (await ShouldRegisterForNotificationsAsync())
            {
                pushService.RegisterForNotifications();
            }
        }

        void PublishStepEvent(string key)
        {
            eventAggregator.GetEvent<StartupStepChangedEvent>().Publish(new StartupStepChangedEventArgs { StepDescriptionKey = key });
        }

        /// <summary>
        /// Offline, a valid token is not enough: user and config must both be cached too. For
        /// example, a valid token with no cached config skips login when online but goes to login
        /// when offline.
        /// </summary>
        bool ShouldSkipLogin()
        {
            return !connectivityService.IsConnected() ? authTokenProvider.HasValidAccessToken && HasCachedData() 
                                                      : authTokenProvider.HasValidAccessToken ;
            }

        bool HasCachedData() => userProvider.HasCachedData() && configProvider.HasCachedData();

        /// <summary>
        /// A payload is created only when there is a pending push page or notification id, so a
        /// plain launch navigates with null parameters.
        /// </summary>
        async Task GoToLogin(NavigationParameters payload = null)
        {
            Log.Trace(this, null, null, "GoToLogin");

            if (App.CurrentApp.PageFromPush.IsNotEmpty())
            {
                if (payload == null)
                {
                    payload = new NavigationParameters();
                }
                payload.Add("pageFromPush", App.CurrentApp.PageFromPush);
            }

            if (App.PendingNotificationId.IsNotEmpty())
            {
                if (payload == null)
                {
                    payload = new NavigationParameters();
                }
                payload.Add("IsUnauthenticatedPush", true);
            }

            await navigationService.SafeNavigateAsync("app:///LoginPage", payload);
        }

        /// <summary>
        /// Android always registers. iOS registers only when permission is Allowed. Any other
        /// platform returns false.
        /// </summary>
        private async Task<bool> ShouldRegisterForNotificationsAsync()
        {
            return (VisualDesign.IsAndroid ||
                    (VisualDesign.IsiOS && await this.permissions.GetNotificationPermissionStatus() == PermissionStatus.Allowed));
        }


        /// <summary>
        /// A null argument throws here, and the exception travels through the zipped observable to
        /// the catch in Begin, which sends the user to login.
        /// </summary>
        async Task PopulateStartupData(User user, Config config)
        {
            // Config is checked before user, so when both are null the exception names config.
            if (config == null) throw new ArgumentNullException(nameof(config));
            if (user == null) throw new ArgumentNullException(nameof(user));

            App.CurrentApp.SetCurrentUser(user);

            _segmentAnalytics.IDENTIFY_USER(user);

            await NavigateFurther(user);
        }
        
            /// <summary>
            /// An opted-out user, or a failed opt-out check, stops here: the check has already
            /// logged out or gone to login. Otherwise background refreshes start and the user goes
            /// on.
            /// </summary>
            async Task NavigateFurther(User user)
            {
            Log.Trace(this, null, null, "NavigateFurther");

            if (!(await this.CheckUserOptOutStatus(user.CrmEmployeeId, user.EmailAddress)))
            {
                PublishStepEvent("AlmostThere");

                this.StartRefresh();

                // The status is read from the provider's current user, not from the user passed to
                // this method.
                if (ApplicationStatus.IsUserAllowedInApp(this.userProvider.CurrentUser.ApplicationStatus))
                {
                    await this.NavigateToApp();
                }
                else
                {
                    await this.navigationService.SafeNavigateAsync("app:///ApplicationStatusPage");
                }
            }
        }


        /// <summary>
        /// Order of precedence: a pending push page first, then an app shortcut, then the home
        /// page. The login count is incremented on the push path and the home path only.
        /// </summary>
        async Task NavigateToApp()
        {
            Log.Trace(this, null, null, "NavigateToApp");
            
            if (App.CurrentApp.PageFromPush.IsNotEmpty())
            {
                Log.Debug($"Navigating to pending PageFromPush {App.CurrentApp.PageFromPush}");

                // A push that targets the login page forces a logout instead of navigating, and
                // PageFromPush is not cleared on that branch.
                if (App.CurrentApp.PageFromPush.StartsWith("app:///LoginPage", StringComparison.OrdinalIgnoreCase))
                {
                    await logoutService.ForceLogout(false);
                }
                else
                {
                    var userId = Convert.ToString(userProvider?.CurrentUser?.OaeUserId);
                    _segmentAnalytics.IncrementLoginCount(userId);
                    await navigationService.SafeNavigateAsync(App.CurrentApp.PageFromPush);
                    // Cleared after navigating so that a later startup does not reopen the same
                    // page.
                    App.CurrentApp.PageFromPush = null;
                }
            }
            else if (App.CurrentApp.Shortcut.IsNotEmpty())
            {
                await navigationService.SafeNavigateAsync(App.CurrentApp.Shortcut);
                App.CurrentApp.Shortcut = null;
            }
            else
            {
                Log.Debug("Navigating to home screen");
                var userId = Convert.ToString(userProvider?.CurrentUser?.OaeUserId);
                _segmentAnalytics.IncrementLoginCount(userId);
                await GoToRoot();
            }
        }

        /// <summary>
        /// Only providers that were served from cache at startup get a fresh fetch here. Results
        /// are discarded, each observable is subscribed at most twice because of Retry(2), and
        /// errors are only logged.
        /// </summary>
        void StartRefresh()
        {
            if (userHadCache)
            {
                userProvider.Refresh(false).Retry(2).Subscribe(x => { }, OnRefreshError);
            }
            if (configHadCache)
            {
                configProvider.Refresh().Retry(2).Subscribe(x => { }, OnRefreshError);
            }
        }

        void OnRefreshError(Exception error)
        {
            Log.Error(error);
        }

        /// <summary>
        /// A non-null error is wrapped into the "Exception" parameter for the login page. If that
        /// navigation itself throws, it falls back to a plain login navigation without parameters.
        /// </summary>
        async void OnError(Exception error)
        {
            try
            {
                Log.Error(error);
                Log.Info("Page from push value: " + App.CurrentApp.PageFromPush);

                NavigationParameters parameters = null;

                if (error != null)
                {
                    parameters = new NavigationParameters();
                    parameters.Add("Exception", Wrapper.Wrap(error));
                }

                await GoToLogin(parameters);
            }
            catch (Exception e)
            {
                Log.Error(e);
                await this.navigationService.SafeNavigateAsync("app:///LoginPage");
            }
        }

        /// <summary>
        /// Returns true when navigation must stop: either the user is confirmed opted out (an alert
        /// is shown and a logout forced), or the check failed and OnError has already navigated to
        /// login.
        /// </summary>
        async Task<bool> CheckUserOptOutStatus(string crmEmployeeId, string email)
        {
            bool isOptedOut = false;

            try
            {
                // Both the header key and the URL come from the resolved IOptOutUrlProvider, and
                // the CRM employee id is appended as the userId query value.
                var httpRequest = await new HttpClient()
                {
                    DefaultRequestHeaders =
                        {
                            { "x-api-key", App.CurrentApp.Resolve<IOptOutUrlProvider>().OptOutHeaderKey }
                        }
                }.GetAsync(App.CurrentApp.Resolve<IOptOutUrlProvider>().OptOutUrl + "?userId=" + crmEmployeeId);

                // A 404 leaves isOptedOut false, so a user the service does not know is let in.
                if (httpRequest.IsSuccessStatusCode)
                {
                    var responseBody = await httpRequest.Content.ReadAsStringAsync();
                    var userStatusResponse = JsonConvert.DeserializeObject<OptoutResponse>(responseBody);

                    // Only the exact, case-sensitive status "confirmed" counts as opted out.
                    if (userStatusResponse.status.Equals("confirmed"))
                    {
                        await App.CurrentApp.ShowOptOutAlert(email);
                        await logoutService.ForceLogout(false);
                        isOptedOut = true;
                    }
                }
                else if (httpRequest.StatusCode != System.Net.HttpStatusCode.NotFound)
                {
                    // ensure failed request is caught by catch phrase
                    httpRequest.EnsureSuccessStatusCode();
                }

                return isOptedOut;
            }
            catch (Exception error)
            {
                OnError(error);
                isOptedOut = true;
                return isOptedOut;
            }
        }

        /// <summary>
        /// Each flag starts from a default value and is then filled in from the refreshed config,
        /// from the cached config, or left at the fallback values. All four flags are registered at
        /// the end on every path.
        /// </summary>
        private async Task ToggleFeatures()
        {
            UIConfig config;
            var showAccessibilityStatementFlag = false;
            var applyWithAIOFlag = false;
            var showFavoriteJobsFlag = false;
            var showJobSearchFlag = false;

            try
            {
                config = await this.uIConfigProvider.Refresh();

                if (null != config)
                {
                    var signInWithAppleFlag = config.ShowSignInWithApple;
                    showAccessibilityStatementFlag = config.ShowADAMessage;
                    applyWithAIOFlag = config.ApplyWithAIO;
                }
                else if (this.uIConfigProvider.HasCachedData())
                {
                    config = this.uIConfigProvider.RefreshWithCache().GetAwaiter().GetResult();

                    var signInWithAppleFlag = config.ShowSignInWithApple;
                    showAccessibilityStatementFlag = config.ShowADAMessage;
                    applyWithAIOFlag = config.ApplyWithAIO;
                }
                else
                {
                    // With no config at all, the accessibility statement is shown and the other
                    // three features stay off.
                    showAccessibilityStatementFlag = true;
                    applyWithAIOFlag = false;
                    showFavoriteJobsFlag = false;
                    showJobSearchFlag = false;
                }
            }
            catch (Exception e)
            {
                // A refresh that throws shows the network error modal, then falls back to the same
                // values as the no-config branch.
                await _modelService.DisplayNetworkError();
                Log.Error(e);
                showAccessibilityStatementFlag = true;
                applyWithAIOFlag = false;
                showFavoriteJobsFlag = false;
                showJobSearchFlag = false;
            }

            FeatureToggleRegistry.Add(Feature.ShowAccessibilityStatement, showAccessibilityStatementFlag);
            FeatureToggleRegistry.Add(Feature.ApplyWithAIO, applyWithAIOFlag);
            FeatureToggleRegistry.Add(Feature.ShowFavoriteJobs, showFavoriteJobsFlag);
            FeatureToggleRegistry.Add(Feature.ShowJobSearch, showJobSearchFlag);
        }
    }
}
