/*
 * Runs the login screen. It checks the typed credentials, then either switches the app into demo
 * mode or calls the authentication service. When a login returns a token, it refreshes user and
 * config data together and then picks a page to navigate to. Each arrival on the page prefills the
 * last username, records a screen view and replaces the login-expired event subscription, which is
 * disposed again on leaving. After login, an opt-out check can force a logout and stop navigation.
 * Otherwise a pending push notification or app shortcut can replace the default destination.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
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
using LanveDor.Utils;
using LanveDor.ViewModels;
using LanveDor.Views;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Refit;
using Xamarin.Forms;
using White = Xamarin.Forms.Color;
using Device = Xamarin.Essentials.DeviceInfo;

namespace LanveDor
{
    public class LoginPageViewModel : NavigationAwareViewModelBase
    {
        private readonly IApplicationStateManager applicationStateManager;
        private string userName;
        private string password;
        private bool maskPassword;

        private bool isAccessibilityStatementAvailable;

        private string pageFromPush;

        /// <summary>
        /// Null until the first credential submission. Login sets it to Username, OnLoginError
        /// sends it with failure analytics, and GetLoginMethod exposes it.
        /// </summary>
        private LoginMethod? loginMethod;
        private SubscriptionToken loginExpiredSubscription;
        /// <summary>
        /// Guard used by ShowLoginExpiredModal so an alert opened on arrival and one triggered by
        /// LoginExpiredEvent never overlap.
        /// </summary>
        private bool showingExpiredModal;
        /// <summary>
        /// When false, LoginCommand only clears and masks the password instead of attempting a
        /// login.
        /// </summary>
        private bool isShowingLoginOptions;
        /// <summary>
        /// Generated once per view model and reused for every screen-view event this page records.
        /// </summary>
        readonly string anonymous_ID;
        readonly IPushNotificationService pushService;
        private readonly IPermissions permissions;
        private readonly IMessageCenterRepository messageCenterRepository;
        private readonly IBrand brand;
        private readonly ILogoutService logoutService;
        private readonly IModalService _modelService;

        public IAuthenticationService AuthenticationService { get; }

        public IConfigProvider ConfigProvider { get; }

        public LoginPageViewModel
        (
            INavigationService navigationService,
            IAuthenticationService authenticationService,
            IConfigProvider configProvider,
            IPushNotificationService pushService,
            IPermissions permissions,
            ILogoutService logoutService,
            IUserProvider userProvider,
            IApplicationStateManager applicationStateManager,
            IMessageCenterRepository messageCenterRepository,
            IModalService modalService,
            IBrand brand
        )
        : base(navigationService, userProvider)
        {
            this.brand = brand;
            this.permissions = permissions;
            this.logoutService = logoutService;
            ConfigProvider = configProvider;
            AuthenticationService = authenticationService;
            this.pushService = pushService;
            this.messageCenterRepository = messageCenterRepository;
            _modelService = modalService;

            LoginCommand = new DelegateCommand(Login);
            SettingsCommand = new DelegateCommand(Settings);
            ForgotPasswordCommand = new DelegateCommand(ForgotPassword);
            DontHaveAnAccountCommand = new DelegateCommand(DontHaveAnAccount);
            OnAccessbilityStatementClicked = new DelegateCommand(OnAccessibilityStatementTapped);

            // Read once here, so a feature toggle changed later does not update the link's
            // visibility.
            IsAccessibilityStatementAvailable = FeatureToggleRegistry.ContainsEnabled(Feature.ShowAccessibilityStatement);

            this.applicationStateManager = applicationStateManager;

            this.anonymous_ID = App.CurrentApp.generateAnnonymousID();

            // Starts true so LoginCommand takes the credential path.
            IsShowingLoginOptions = true;
        }

        async void Settings()
        {
            await NavigationService.NavigateAsync(nameof(EnvironmentSelectorPage), null, true, true);
        }

        #region Overrides

        public override string Page => "Login";

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            try
            {
                base.OnNavigatedTo(parameters);

                // Drops any subscription left from an earlier visit before a new one is created at
                // the end of this method, so the handler is never registered twice.
                loginExpiredSubscription?.Dispose();

                IsBusy = false;
                // Kept for PostLoginNavigation, which may overwrite it with a deep link taken from
                // the pending notification.
                pageFromPush = parameters.GetValue<string>("pageFromPush");


                SegmentAnalytics.TRACK_SCREEN_VIEW(anonymous_ID, Page);

                // Only the username is restored; the password is always reset to empty.
                string lastLogin = UserProvider.GetLastUsername();
                if (!string.IsNullOrWhiteSpace(lastLogin))
                {
                    UserName = lastLogin;
                    Password = string.Empty;
                }

                // If the key is absent, the out value stays false.
                parameters.TryGetValue("IsUnauthenticatedPush", out bool IsUnauthenticatedPush);
                Log.Debug("Is there a pending push notification? " + IsUnauthenticatedPush + " " + App.PendingNotificationId + " ");
                // Either the navigation flag or a notification id still pending on App shows the
                // expired-login alert before the new subscription is made.
                if (IsUnauthenticatedPush || App.PendingNotificationId.IsNotEmpty())
                {
                    await ShowLoginExpiredModal();
                }

                loginExpiredSubscription = EventAggregator.GetEvent<LoginExpiredEvent>().Subscribe(async _ =>
                {
                    await ShowLoginExpiredModal();
                });
            }
            catch (System.Exception exception)
            {
                Log.Error(exception);
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Stops reacting to expired-login events once the user has left this page.
            loginExpiredSubscription?.Dispose();
        }

        #endregion

        #region Commands

        public DelegateCommand LoginCommand { get; set; }

        public DelegateCommand SettingsCommand { get; set; }

        public DelegateCommand ForgotPasswordCommand { get; set; }

        public DelegateCommand DontHaveAnAccountCommand { get; set; }

        public DelegateCommand OnAccessbilityStatementClicked { get; set; }

        #endregion

        #region Properties

        public bool IsAccessibilityStatementAvailable

        {
            get { return isAccessibilityStatementAvailable; }
            set { SetProperty(ref isAccessibilityStatementAvailable, value); }
        }

        public string UserName
        {
            get { return userName; }
            set { SetProperty(ref userName, value); }
        }

        public string Password
        {
            get { return password; }
            set { SetProperty(ref password, value); }
        }

        public bool MaskPassword
        {
            get { return maskPassword; }
            set { SetProperty(ref maskPassword, value); }
        }

        /// <summary>
        /// Compares the backing fields exactly, with no trimming or case folding. For example,
        /// "appdemo"/"appdemo" enables demo mode, but "AppDemo" or " appdemo" does not.
        /// </summary>
        public bool IsDemoMode => userName == "appdemo" && password == "appdemo";

        public bool IsShowingLoginOptions
        {
            get { return isShowingLoginOptions; }
            // IsNotShowingLoginOptions has no backing field, so its change notification is raised
            // by hand here.
            set { SetProperty(ref isShowingLoginOptions, value); RaisePropertyChanged(nameof(IsNotShowingLoginOptions)); }
        }

        public bool IsNotShowingLoginOptions => !IsShowingLoginOptions;

        #endregion

        #region Command actions

        void Login()
        {

            // With login options hidden, the command resets the password field and masks it
            // instead of logging in.
            if (IsShowingLoginOptions)
            {
                Log.Trace(this);
                try
                {
                    // Whitespace-only input counts as empty. For example, a password of "  " shows
                    // the snackbar and leaves IsBusy untouched.
                    if (string.IsNullOrWhiteSpace(UserName) || string.IsNullOrWhiteSpace(Password))
                    {
                        DisplaySnackBar(GetString("UsernamePasswordMustBeFilled"), "Ok");
                        return;
                    }

                    // Success does not clear this. It is reset by OnLoginError, by an opt-out in
                    // CheckUserOptOutStatus, or by the next OnNavigatedTo.
                    IsBusy = true;

                    loginMethod = LoginMethod.Username;

                    if (IsDemoMode)
                    {
                        SegmentAnalytics.TrackDemoMode();

                        // The demo path skips the authentication service entirely.
                        applicationStateManager.EnableDemoMode();
                    }
                    else
                    {
                        // OnSuccessfulLogin runs when the observable emits and OnLoginError when
                        // it errors. A synchronous throw while building the call reaches the catch
                        // below instead.
                        AuthenticationService.Login(new Login(UserName, Password))
                                   .Subscribe(OnSuccessfulLogin, OnLoginError);
                    }
                }
                catch (Exception ex)
                {
                    OnLoginError(ex);
                }
            }
            else
            {
                Password = String.Empty;
                MaskPassword = true;
            }
        }

        async Task ShowLoginExpiredModal()
        {
            if (!showingExpiredModal)
            {
                // The flag is set before the await and cleared after it, so calls that arrive
                // while the alert is open return at once rather than queue a second alert.
                showingExpiredModal = true;
                await ModalService.DisplayLoginExpiredAlertAsync();
                showingExpiredModal = false;
            }
        }

        async void ForgotPassword()
        {
            Log.Trace(this);
            try
            {
                SegmentAnalytics.FORGOT_PASSWORD_CLICKED();
                // The screen view is recorded only after navigation finishes without throwing.
                await NavigationService.NavigateAsync(nameof(ResetPasswordPage), null, true);
                SegmentAnalytics.TRACK_SCREEN_VIEW(anonymous_ID, "Reset Password");
            }
            catch (Exception error)
            {
                OnApiError(error);
            }
        }

        async void DontHaveAnAccount()
        {
            Log.Trace(this);
            try
            {
                // With no current user, or an id that converts to an empty string, a freshly
                // generated id is used; this is separate from the anonymous_ID field.
                string oaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                var anonymousId = string.IsNullOrEmpty(oaeUserId) ? App.CurrentApp.generateAnnonymousID() : oaeUserId;
                SegmentAnalytics.SIGNED_UP_CLICKED(anonymousId);
                // Cookies are cleared before the web view page opens, so it starts without cookies
                // left in the platform store.
                PlatformTasks.ClearAllCookies();
                await NavigationService.NavigateAsync(nameof(CustomWebViewPage), null, true);
            }
            catch (Exception error)
            {
                OnApiError(error);
            }
        }

        async void OnAccessibilityStatementTapped()
        {
            Log.Trace(this);
            try
            {
                // The target page receives accessibilityItem set to true.
                var navigationParams = new NavigationParameters { { "accessibilityItem", true } };
                await NavigationService.SafeNavigateAsync(nameof(AccessibilityStatementLoginPage), navigationParams);
            }
            catch (Exception error)
            {
                OnApiError(error);
            }
        }
        #endregion

        #region Private helpers

        void OnLoginError(Exception error)
        {
            // Busy is cleared first so the form becomes usable again, whichever branch follows.
            IsBusy = false;

            // Only a Refit ApiException carries a status and content; for any other error, both
            // are reported to analytics as null.
            var apiException = error as ApiException;

            SegmentAnalytics.TrackLoginFailed(
                loginMethod,
                UserName.NullIfEmpty(),
                error.Message,
                apiException?.StatusCode,
                apiException?.Content);

            // The UI feedback is marshalled to the main thread because the Rx error callback may
            // arrive on another thread.
            ThreadHelper.RunOnMainThread(async () =>
            {
                // A 401 shows the incorrect-credentials snackbar. If that throws
                // NullReferenceException, the modal login error is tried instead. Every other
                // status, and every non-API error, goes to OnApiError.
                if (apiException?.StatusCode == HttpStatusCode.Unauthorized)
                {
                    try
                    {
                        DisplaySnackBar(GetString("UserNamePasswordIncorrect"), "Ok");
                    }
                    catch (NullReferenceException nullEx)
                    {
                        Log.Error(nullEx);
                        try
                        {
                            await _modelService.DisplayLoginError();
                        }
                        catch (Exception e)
                        {
                            Log.Error(e);
                        }
                    }
                }
                else
                {
                    OnApiError(error);
                }
            });
        }

        void OnSuccessfulLogin(LoginResult loginResult)
        {
            // A result without an access token is ignored entirely.
            if (!string.IsNullOrWhiteSpace(loginResult.AccessToken))
            {
                // The username is persisted first so the next visit can prefill it.
                UserProvider.PersistLastUsername(UserName);
                AuthenticationService.UpdateAuthProvider(loginResult);

                // Both refresh streams are created before being combined, so the two requests are
                // issued alongside each other.
                var userDataStream = UserProvider.Refresh(false);
                var configDataStream = ConfigProvider.Refresh();

                // When the current user has no preferred culture yet, this blocks until the user
                // refresh finishes before continuing.
                if (UserProvider.CurrentUser?.PreferredCulture?.TwoLetterISOLanguageName == null)
                {
                    userDataStream.GetAwaiter().GetResult();
                }

                // Zip pairs the first user with the first config and calls PopulateStartupData,
                // which returns a Task<string>; Concat flattens that task into its string.
                // Retry(2) subscribes to the whole chain at most twice, so one failure re-runs the
                // refreshes and startup logic once more before OnApiError is called.
                Observable.Zip(userDataStream, configDataStream, PopulateStartupData)
                    .Concat()
                    .Retry(2)
                    .Subscribe(
                        async page => await PostLoginNavigation(page),
                        OnApiError); 
                // Sign-in is recorded right away, without waiting for the refresh or navigation,
                // using whatever CurrentUser holds at this moment.
                var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.SIGNED_IN(userId, UserProvider.CurrentUser.EmailAddress, "Native", true);
            }
        }

        async Task<string> PopulateStartupData(User user, Config config)
        {
            // The opt-out check runs before anything else. When it returns true, the method
            // returns null, and PostLoginNavigation then does nothing.
            bool isOptedOut = await CheckUserOptOutStatus(user.CrmEmployeeId);
            if (!isOptedOut)
            {
                // Analytics
                SegmentAnalytics.IncrementLoginCount(Convert.ToString(user.OaeUserId));
                SegmentAnalytics.IDENTIFY_USER(user);

                // Users who are not allowed are sent to ApplicationStatusPage and are never
                // registered for push notifications.
                var userAllowed = ApplicationStatus.IsUserAllowedInApp(user.ApplicationStatus);

                bool registerForNotification = userAllowed && await ShouldRegisterForNotificationsAsync();
                if (registerForNotification)
                {
                    // Subscribe the device with the push messaging service.
                    pushService.RegisterForNotifications();
                }

                return userAllowed
                    ? "app:///MainNavigationPage/Navigation/HomeMainPage"
                    : "app:///ApplicationStatusPage";   
            }

            return null;
        }

        async Task<bool> ShouldRegisterForNotificationsAsync()
        {
            // Android always qualifies. iOS qualifies only with an Allowed permission, and the
            // permission is queried only on iOS because of the short circuit. Any other platform
            // returns false.
            return VisualDesign.IsAndroid || (VisualDesign.IsiOS && await permissions.GetNotificationPermissionStatus() == PermissionStatus.Allowed);
        }

        async Task PostLoginNavigation(string pageFromLogin)
        {
            if (string.IsNullOrEmpty(pageFromLogin))
            {
                return;
            }

            Log.Trace(this, parameter: pageFromLogin);
            Log.Debug("LoginPageViewModel # PostLoginNavigation: page " + pageFromPush);

            // Captured before App.PendingNotificationId is cleared below, so it can still be
            // passed as PushMessageId.
            var pushId = App.PendingNotificationId;

            if (pushId.IsNotEmpty())
            {
                Log.Trace("Login from push " + pageFromPush);

                // The message list load is requested first, and ReadMessage is called only after
                // it returns.
                var loaded = await messageCenterRepository.RequestLoadMessages();
                Log.Trace($"RequestLoadMessages returned {loaded}");

                var pushMessage =
                    await messageCenterRepository.ReadMessage(pushId);

                if (pushMessage != null)
                {
                    // Replaces any pageFromPush received as a navigation parameter. If the message
                    // is not found, the earlier value is kept.
                    pageFromPush = DeeplinkHandler.GetNavigationDeeplinkPath(pushMessage.Deeplink);
                }
                App.PendingNotificationId = null;
            }

            // A push destination overrides the login destination only for users bound for home.
            // For example, a user sent to ApplicationStatusPage ignores the push link.
            var isLoginFromPush = pageFromPush.IsNotEmpty() && pageFromLogin == "app:///MainNavigationPage/Navigation/HomeMainPage";

            var navigationParam = new NavigationParameters
            {
                { "AppStartup", true }
            };

            // PushMessageId is added only if the deep-link path does not already contain it.
            // Otherwise, a pending shortcut replaces pageFromLogin. Note that when isLoginFromPush
            // is true, navigation below still uses pageFromPush.
            if (isLoginFromPush && pushId.IsNotEmpty() && !pageFromPush.Contains("PushMessageId"))
            {
                navigationParam.Add("PushMessageId", pushId);
            }
            else if (App.CurrentApp.Shortcut.IsNotEmpty())
            {
                pageFromLogin = App.CurrentApp.Shortcut;
                navigationParam.Add("IsShortcut", true);
            }

            await NavigationService.SafeNavigateAsync(isLoginFromPush ? pageFromPush : pageFromLogin, navigationParam, null, true);

            // App-level push page and shortcut are cleared so they cannot redirect a later login.
            ClearPendingNavigation();
        }

        async Task<bool> CheckUserOptOutStatus(string crmEmployeeId)
        {
            // Stays false unless the service confirms an opt-out or the check fails.
            bool isOptedOut = false;

            try
            {
                var client = new HttpClient();
                client.DefaultRequestHeaders.Add("x-api-key", App.CurrentApp.Resolve<IOptOutUrlProvider>().OptOutHeaderKey);
                // The employee id is appended to the URL as the userId query value without any
                // encoding step.
                var response = await client.GetAsync(App.CurrentApp.Resolve<IOptOutUrlProvider>().OptOutUrl + "?userId=" + crmEmployeeId);
                if (response.IsSuccessStatusCode)
                {
                    var optOutResponse = JsonConvert.DeserializeObject<OptoutResponse>(await response.Content.ReadAsStringAsync());
                    // Only a status equal to "confirmed" (an ordinal, case-sensitive match) shows
                    // the alert, forces a logout and returns true.
                    if (optOutResponse.status.Equals("confirmed"))
                    {
                            IsBusy = false;
                            Password = string.Empty;
                            await App.CurrentApp.ShowOptOutAlert(UserProvider.CurrentUser.EmailAddress);
                            await logoutService.ForceLogout();
                            isOptedOut = true;
                    }
                }
                else if (response.StatusCode != HttpStatusCode.NotFound)
                {
                    response.EnsureSuccessStatusCode();
                }
                return isOptedOut;
            }
            catch (Exception exception)
            {
                // Any failure counts as opted out, so login stops before navigation, and the error
                // is shown through OnApiError.
                isOptedOut = true;
                OnApiError(exception);
                return isOptedOut;
            }
        }

        private void ClearPendingNavigation()
        {
            App.CurrentApp.PageFromPush = null;
            App.CurrentApp.Shortcut = null;
        }

        public LoginMethod? GetLoginMethod()
        {
            return loginMethod;
        }
        #endregion
    }
}
