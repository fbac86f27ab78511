/*
 * Provides a shared base view model for Prism pages that ties page lifecycle hooks, back-button
 * handling, error reporting and several bindable dialogs into one place. Services come from a
 * subclass constructor or are resolved from the app's DryIoc container through a chain of
 * constructors that ends in the primary one. On arrival at a page, OnNavigatedTo reads navigation
 * parameters to surface a passed exception, a notifications prompt and a survey result, then
 * publishes the menu path so the menu highlights the current page. Failures funnel through
 * HandleException, which unwraps Refit errors and branches into login redirection, back
 * navigation, server error-code handling or a snackbar, tracking analytics along the way. Dialog
 * visibility lives in bindable flags that HandleBackButton clears one per press before it falls
 * back to menu-level navigation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Text;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.DryIoc;
using Refit;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Events;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.ErrorHandling;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.Utils;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;
using Plugin.DeviceInfo;

namespace LanveDor.ViewModels
{
    /// <summary>
    /// Abstract base that implements Prism's initialization, navigation, navigation-confirmation
    /// and hardware back-button interfaces. Subclasses must supply Page, the name attached to every
    /// snackbar and analytics error raised here.
    /// </summary>
    public abstract class NavigationAwareViewModelBase : ViewModelBase, IInitializeAsync, INavigationAware, IConfirmNavigationAsync, IBackButtonAware
    {
        /// <summary>
        /// This name is passed with every snackbar shown through DisplaySnackBar and with every
        /// error sent to the analytics tracker.
        /// </summary>
        public abstract string Page { get; }

        /// <summary>
        /// Starts as JobOffer, but ShowNewOfferDialog overwrites it on every call from the
        /// message's reason, so its value reflects the most recent offer.
        /// </summary>
        private ModalTitle jobModalTitle = ModalTitle.JobOffer;

        /// <summary>
        /// Primary constructor that the other constructors chain down to. A null menuPagePath makes
        /// OnNavigatedTo skip the menu highlight. The dismiss and notification-dialog commands are
        /// built once here, whereas ViewOfferCommand is rebuilt for each offer.
        /// </summary>
        protected NavigationAwareViewModelBase(string menuPagePath, INavigationService navigationService, IModalService modalService, IEventAggregator eventAggregator, IPushNotificationService pushService, IEventsRepository eventsRepository, IPermissions permissions, IPlatformTasks platformTasks, ISegmentAnalytics segmentanalytics, IErrorHandlingService errorHandlingService, IConnectivityService connectivityService, IUserProvider userProvider, ILogoutService logoutService, IMessageCenterRepository messageCenterRepository, IKeyboardAssist keyboardAssist, ISnackbarService snackbarService) : base(modalService, errorHandlingService, connectivityService)
        {
            this.menuPagePath = menuPagePath;
            this.NavigationService = navigationService;
            this.EventAggregator = eventAggregator;
            this.PushService = pushService;
            this.PlatformTasks = platformTasks;
            this.EventsRepository = eventsRepository;
            this.Permissions = permissions;
            this.SegmentAnalytics = segmentanalytics;
            this.UserProvider = userProvider;
            this.LogoutService = logoutService;
            this.MessageCenterRepository = messageCenterRepository;
            this.KeyboardAssist = keyboardAssist;
            this.SnackbarService = snackbarService;
            this.DismissShowOfferDialogCommand = new DelegateCommand(OnDismissShowOfferDialog);

            this.NotificationsDialogPositiveCommand = new DelegateCommand(OnAllowClicked);
            this.NotificationsDialogNegativeCommand = new DelegateCommand(OnNotNowClicked);
        }

        /// <summary>
        /// For pages with no menu entry: it passes a null menu path, so OnNavigatedTo never
        /// publishes a menu selection for them.
        /// </summary>
        public NavigationAwareViewModelBase(INavigationService navigationService, IUserProvider userProvider) : this(null, navigationService, userProvider)
        {

        }

        /// <summary>
        /// Takes its container from App.CurrentApp, so the application and its container must
        /// already exist when this view model is constructed.
        /// </summary>
        public NavigationAwareViewModelBase(string menuPagePath, INavigationService navigationService, IUserProvider userProvider) : this(menuPagePath, navigationService, App.CurrentApp.Container.GetContainer(),  userProvider)
        {

        }

        /// <summary>
        /// Resolves every service except the user provider from the given container, one Resolve
        /// per parameter of the primary constructor. The resolved order must match that
        /// constructor's parameter order.
        /// </summary>
        public NavigationAwareViewModelBase(string menuPagePath, INavigationService navigationService, DryIoc.IContainer container,  IUserProvider userProvider) :
            this(menuPagePath, navigationService, container.Resolve<IModalService>(), container.Resolve<IEventAggregator>(), container.Resolve<IPushNotificationService>(),
                container.Resolve<IEventsRepository>(), container.Resolve<IPermissions>(), container.Resolve<IPlatformTasks>(), container.Resolve<ISegmentAnalytics>(),
                container.Resolve<IErrorHandlingService>(), container.Resolve<IConnectivityService>(), userProvider, container.Resolve<ILogoutService>(), container.Resolve<IMessageCenterRepository>(), container.Resolve<IKeyboardAssist>(), container.Resolve<ISnackbarService>())
        {
            
        }

        #region Fields

        private bool showNewJobOfferDialog;
        private string newOfferDialogMessage;
        private string newOfferDialogTitle;
        private DelegateCommand viewOfferCommand;
        private DelegateCommand dismissShowOfferDialogCommand;
        private DelegateCommand onBackButtonPressedCommand;

        private bool hasError;

        // Dialog for Push Notifications
        private bool showPushNotificationDialog;
        private bool showDemoModeDialog;
        private string notificationsDialogMessage;
        private string notificationsDialogTitle;
        private ModalTitle notificationsDialogType;
        /// <summary>
        /// Read-only after construction. Each publish of the menu-selection event sends this value.
        /// </summary>
        private readonly string menuPagePath;

        // Dialog for Survey results
        private string surveyFinishedMessage;
        private string surveyFinishedIcon;
        private bool showSurveyFinishedModal;      
        private ModalTitle surveyFinishedModalType;
        private string surveyFinishedTitle;

        private bool isDisplayingSnackBar;

        /// <summary>
        /// Evaluated once, when the type is first initialised. It is true only on iOS devices whose
        /// version is below 10. It gates an extra stored-event check for the notification prompt
        /// and an extra event recorded on Allow.
        /// </summary>
        protected static readonly bool isiOS9OrLower = VisualDesign.IsiOS && CrossDeviceInfo.Current.VersionNumber < new Version(10, 0);
        /// <summary>
        /// Static, so it is shared by every page view model. Once the downtime snackbar's accept
        /// action sets it, no later page in the same process shows that snackbar again.
        /// </summary>
        protected static bool downtimeNotificationShown = false;
        #endregion

        public IUserProvider UserProvider { get; }
        public ILogoutService LogoutService { get; }
        public IMessageCenterRepository MessageCenterRepository { get; }
        public IKeyboardAssist KeyboardAssist { get; }
        public ISnackbarService SnackbarService { get; }

        public virtual bool HasError
        {
            get => hasError;
            set => SetProperty(ref hasError, value);
        }

        public ModalTitle JobModalTitle
        {
            get => jobModalTitle;
            set => SetProperty(ref jobModalTitle, value);
        }

        public bool ShowNewJobOfferDialog
        {
            get => showNewJobOfferDialog;
            private set
            {
                SetProperty(ref showNewJobOfferDialog, value);
                RaisePropertyChanged();
            }
        }

        public string NewOfferDialogTitle
        {
            get => newOfferDialogTitle;
            private set => SetProperty(ref newOfferDialogTitle, value);
        }

        public string NewOfferDialogMessage
        {
            get => newOfferDialogMessage;
            private set => SetProperty(ref newOfferDialogMessage, value);
        }

        /// <summary>
        /// Replaced on each ShowNewOfferDialog call so that the command captures that offer's page
        /// path and message id. It raises change notification so bindings pick up the new instance.
        /// </summary>
        public DelegateCommand ViewOfferCommand
        {
            get => viewOfferCommand;
            private set => SetProperty(ref viewOfferCommand, value);
        }

        public DelegateCommand DismissShowOfferDialogCommand
        {
            get => dismissShowOfferDialogCommand;
            private set => SetProperty(ref dismissShowOfferDialogCommand, value);
        }

        public DelegateCommand OnBackButtonPressedCommand
        {
            get => onBackButtonPressedCommand;
            set => SetProperty(ref onBackButtonPressedCommand, value);
        }

        public bool ShowNotificationsDialog
        {
            get => showPushNotificationDialog;
            set => SetProperty(ref showPushNotificationDialog, value);
        }

        public string NotificationsDialogMessage
        {
            get => notificationsDialogMessage;
            set => SetProperty(ref notificationsDialogMessage, value);
        }

        public string NotificationsDialogTitle
        {
            get => notificationsDialogTitle;
            set => SetProperty(ref notificationsDialogTitle, value);
        }

        public ModalTitle NotificationsDialogType
        {
            get => notificationsDialogType;
            set => SetProperty(ref notificationsDialogType, value);
        }

        public bool ShowDemoModeDialog
        {
            get => showDemoModeDialog;
            set => SetProperty(ref showDemoModeDialog, value);
        }

        public bool ShowSurveyFinishedModal
        {
            get
            {
                return showSurveyFinishedModal;
            }
            set
            {
                SetProperty(ref showSurveyFinishedModal, value);
            }
        }

        public ModalTitle SurveyFinishedModalType
        {
            get
            {
                return surveyFinishedModalType;
            }
            set
            {
                SetProperty(ref surveyFinishedModalType, value);
            }
        }

        public string SurveyFinishedTitle
        {
            get
            {
                return surveyFinishedTitle;
            }
            set
            {
                SetProperty(ref surveyFinishedTitle, value);
            }
        }

        public string SurveyFinishedMessage
        {
            get
            {
                return surveyFinishedMessage;
            }
            set
            {
                SetProperty(ref surveyFinishedMessage, value);
            }
        }

        public string SurveyFinishedIcon
        {
            get
            {
                return surveyFinishedIcon;
            }
            set
            {
                SetProperty(ref surveyFinishedIcon, value);
            }
        }

        /// <summary>
        /// DisplaySnackBar sets this to true after every snackbar it forwards.
        /// </summary>
        public bool IsDisplayingSnackBar
        {
            get => isDisplayingSnackBar;
            set
            {
                SetProperty(ref isDisplayingSnackBar, value);
            }
        }

        public INavigationService NavigationService { get; set; }
        public IEventAggregator EventAggregator { get; set; }
        public IPushNotificationService PushService { get; }
        public IEventsRepository EventsRepository { get; }
        public IPermissions Permissions { get; }
        public IPlatformTasks PlatformTasks { get; }
        public ISegmentAnalytics SegmentAnalytics { get; }

        public DelegateCommand NotificationsDialogPositiveCommand { get; set; }
        public DelegateCommand NotificationsDialogNegativeCommand { get; set; }
        /// <summary>
        /// Read on every OnNavigatedTo and handed to KeyboardAssist. A subclass must set it before
        /// arrival for its page to get the chosen soft-input mode.
        /// </summary>
        protected bool UsePanSoftInputMode { get; set; }

        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
            Log.Trace(this, "OnNavigatedFrom");
        }

        /// <summary>
        /// Runs as async void, so the navigation service does not wait for it. Steps after the
        /// awaited exception handling run only once that handling completes.
        /// </summary>
        public virtual async void OnNavigatedTo(INavigationParameters parameters)
        {
            Log.Trace(this, "OnNavigatedTo");
            // Applied on every arrival, back navigation included, so each page reasserts its own
            // keyboard mode.
            KeyboardAssist.SetCorrectSoftInputMode(UsePanSoftInputMode);

            // The notifications permission dialog parameters are read only on iOS.
            if (VisualDesign.IsiOS)
            {
                TryShowNotificationsDialog(parameters);
            }

            // A previous page can hand over a caught exception wrapped under the "Exception" key.
            // It is shown here with logError false, so it is not written to the log at this point.
            if (parameters.TryGetValue("Exception", out Wrapper<Exception> exceptionParam) && exceptionParam?.Value != null)
            {
                await HandleException(exceptionParam.Value, false);
            }

            CheckSurveyCompleteness(parameters);
            CheckDowntimePeriod();

            NavigationService.GetSecureServices().RolloverUnlock();

            // Only back navigation records the current navigation URI as the last page. The
            // null-conditional lets a null parameters object skip this step.
            if (parameters?.GetNavigationMode() == NavigationMode.Back)
            {
                var uri = NavigationService.GetNavigationUriPath();
                NavigationService.GetSecureServices().UpdateLastPage(new Uri(uri));
            }

            // Pages constructed without a menu path skip publishing a menu selection.
            if (!string.IsNullOrEmpty(menuPagePath))
            {
                UpdateSelectedMenuItem();
            }
        }

        /// <summary>
        /// Shows whatever snackbar the service is holding as pending. This pairs with
        /// InitializeAsync, which clears snackbars before the new page appears.
        /// </summary>
        public virtual void AfterNavigatedTo(INavigationParameters parameters)
        {
            SnackbarService.DisplayPendingSnackbar();
        }

        /// <summary>
        /// Shows a one-time downtime snackbar while the current time falls inside a fixed window
        /// that starts one day before the stated start. Both bounds use a fixed -6 hour offset and
        /// are compared in UTC, so the device's time zone does not shift the window.
        /// </summary>
        private void CheckDowntimePeriod()
        {
            try
            {
                var offset = TimeSpan.FromHours(-6);
                var downtimeStart = new DateTimeOffset(2018, 6, 23, 00, 00, 00, offset);
                var downtimeEnd = new DateTimeOffset(2018, 6, 24, 11, 59, 00, offset);
                // AddDays(-1) moves the lower bound a day earlier. For example, a moment 12 hours
                // before the stated start already passes this check, so the notice appears in the
                // lead-up as well as during the window.
                if (DateTime.Now.ToUniversalTime() >= downtimeStart.ToUniversalTime().AddDays(-1))
                {
                    // The flag becomes true only when the user presses the accept button. Until
                    // then, the snackbar reappears on every navigation inside the window.
                    if (DateTime.Now.ToUniversalTime() <= downtimeEnd.ToUniversalTime() && !downtimeNotificationShown)
                    {
                        // Shown as global with priority 1. When the app or brand is unavailable,
                        // the brand name is null and string.Format inserts an empty string in its
                        // place.
                        DisplaySnackBar(string.Format(GetString("DowntimeNotification"), App.CurrentApp?.Brand?.Name), "Ok",
                        async () =>
                        {
                            downtimeNotificationShown = true;
                        }, null, null, false, true, ModalTitle.None, 1);
                       
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure is only logged, so the downtime check cannot break OnNavigatedTo.
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Clears leftover snackbars before the new page shows and marks the view model busy.
        /// IsBusy stays true until an override or HandleException clears it.
        /// </summary>
        public virtual async Task InitializeAsync(INavigationParameters parameters)
        {
            Log.Trace(this, "InitializeAsync");
            CleanupSnackbars();
            IsBusy = true;
        }

        internal virtual void CleanupSnackbars()
        {
            SnackbarService.CleanupBeforeNavigation();
        }

        /// <summary>
        /// Returns true when the press is consumed here and false to let default back navigation
        /// run. A dirty view model returns false straight away, leaving the unsaved-changes prompt
        /// to the normal navigation path that consults CanNavigateAsync. Otherwise open dialogs are
        /// closed, then the root-level cases are handled.
        /// </summary>
        public virtual bool HandleBackButton()
        {
            Log.Trace(this, "HandleBackButton");
            
            if (IsDirty)
            {
                return false;
            }
            
            // Each press closes at most one dialog, checked in this order: job offer, demo mode,
            // survey finished.
            if (ShowNewJobOfferDialog)
            {
                ShowNewJobOfferDialog = false;
                return true;
            }
            
            if (ShowDemoModeDialog)
            {
                ShowDemoModeDialog = false;
                return true;
            }

            if (ShowSurveyFinishedModal)
            {
                ShowSurveyFinishedModal = false;
                return true;
            }

            // Names are compared with "Navigation/" prepended to the current page's type name. For
            // example, a ProfilePage on top of the detail stack gives "Navigation/ProfilePage",
            // which matches, and back then goes home instead of leaving.
            var navigationBackAllowedPages = new string[]
            {
                "Navigation/ProfilePage", "Navigation/FavoritesPage", "Navigation/AvailabilityPage",
                "Navigation/SettingsPage", "Navigation/ContactPage", "ResourcesPage", "Navigation/ResourcesPage", "Navigation/ReferralsPage",
                "Navigation/AccessibilityStatementPage"
            };

            // On the login page, back sends the app to the background rather than navigating
            // anywhere.
            if (Application.Current?.MainPage is LoginPage)
            {
                App.CurrentApp?.MoveToBack();
                return true;
            }
            else if (Application.Current?.MainPage is MasterDetailPage MasterPage)
            {
                // If the detail is not a NavigationPage, the lookup string becomes just
                // "Navigation/". That matches no entry, so the method returns false.
                var navigationPage = MasterPage?.Detail as NavigationPage;
                if (navigationBackAllowedPages.Contains("Navigation/" + navigationPage?.CurrentPage?.GetType().Name))
                {
                    // Home navigation goes through the menu view model's command so the menu stays
                    // in step. If the binding context is some other type, the press falls through
                    // to false.
                    if (MasterPage?.BindingContext is MainNavigationPageViewModel navigationViewModel)
                    {
                        navigationViewModel.NavigateCommand?.Execute("app:///MainNavigationPage/Navigation/HomeMainPage");
                        return true;
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Public entry point for outside callers. Being async void, it cannot be awaited, and its
        /// exceptions are not seen by the caller.
        /// </summary>
        public virtual async void HandleApiError(Exception error, bool reportGlobally = false)
        { 
            await HandleException(error, reportGlobally: reportGlobally);
        }

        /// <summary>
        /// Uses HandleException's defaults: the error is logged and the snackbar is not global.
        /// </summary>
        protected virtual async void OnApiError(Exception error)
        {
            await HandleException(error);
        }
        
        /// <summary>
        /// Clears IsBusy and sets HasError before anything else, so the UI leaves its loading state
        /// even if the handling below fails. Any exception thrown while handling is logged and
        /// swallowed. API errors get their own handler; browser and calendar failures get dedicated
        /// alerts; anything else gets a generic snackbar whose global flag follows reportGlobally.
        /// </summary>
        protected async Task HandleException(Exception ex, bool logError = true, bool reportGlobally = false)
        {
            IsBusy = false;
            HasError = true;

            try
            {
                if (logError)
                {
                    Log.Error(ex);
                }

                // Refit hands what a handler threw (the refused refresh call's ApiException) wrapped in an ApiRequestException.
                ex = (ex as ApiRequestException)?.InnerException as ApiException ?? ex;

                if (ex is ApiException)
                {
                    await HandleApiException(ex);
                    return;
                }
                else if (ex is BrowserNotFoundException)
                {
                    await HandleBrowserNotFoundException();
                }
                else if (ex is CalendarNotFoundException)
                {
                    await HandleCalendarNotFoundException();
                }
                else
                {
                    DisplaySnackBar(GetString("ApiErrorMessageOthers"), "Ok", null, null, null, false, reportGlobally, ModalTitle.None, 3);
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private async Task HandleBrowserNotFoundException()
        {
            await ModalService.DisplayBrowserUnavailableAlertAsync();
        }
        
        private async Task HandleCalendarNotFoundException()
        {
            await ModalService.DisplayCalendarUnavailableAlertAsync();
        }

        /// <summary>
        /// For a 401 from a URI under the configured base URL, the user is sent to login and
        /// nothing further happens. A 401 from any other host pops the current page and then still
        /// continues into the error-response handling below.
        /// </summary>
        private async Task HandleApiException(Exception ex)
        {
            var apiException = ex as ApiException;

            if (apiException?.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                var connStr = App.CurrentApp.Resolve<IBaseUrlProvider>().BaseUrl;
                var baseUri = new Uri(connStr);

                // Uri.IsBaseOf decides which backend answered. For example, a base ending in /api/
                // and a request to /api/jobs on the same host counts as the app's own backend.
                if (baseUri.IsBaseOf(apiException?.Uri))
                {
                    await ThreadHelper.RunOnMainThread(NavigateToLogin);
                    return;
                }

                await ThreadHelper.RunOnMainThread(() => NavigationService.GoBackAsync());
            }

            // When the failed response carries a parsable error body, its Code chooses the
            // handling. Otherwise a timeout or generic snackbar is shown and the error is tracked.
            var errorResponse = ex.GetErrorResponse();

            if (errorResponse != null)
            {
                HandleApiErrorResponse((ErrorResponseCodes)errorResponse.Code, apiException);
            }
            else
            {
                string errorMessageKey = ex.IsTimeout() ? "ApiErrorMessageTimeout" : "ApiErrorMessageOthers";
                DisplaySnackBar(GetString(errorMessageKey), "Ok", null, null, null, false, false, ModalTitle.None, 3);


                // Analytics record the connection state. With a connection, the inner exception's
                // message (or the outer one's) is sent as an API error; without one, the fixed
                // text "No Connection" is sent as a connectivity error.
                if (apiException != null)
                { 
                    //Log Segment
                    string message;
                    ErrorType errorType;

                    if (ConnectivityService.IsConnected())
                    {
                        message = apiException.InnerException?.Message ?? apiException.Message;
                        errorType = ErrorType.ApiError;
                    }
                    else
                    {
                        message = "No Connection";
                        errorType = ErrorType.NoConnection;
                    }

                    var Id = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                    SegmentAnalytics.TrackError(Id, Page, apiException.Uri, message, errorType, apiException.StatusCode);
                }
            }
        }

        /// <summary>
        /// Resets the stack to LoginPage. It forwards the stored push target page, and it adds an
        /// unauthenticated-push flag when a notification id is pending. Parameters stay null when
        /// neither is present. Failures go back through OnApiError.
        /// </summary>
        private async Task NavigateToLogin()
		{
            Log.Trace(this, "NavigateToLogin");

            try
            {
                NavigationParameters parameter = null;

                if(App.CurrentApp.PageFromPush.IsNotEmpty())
                {
                    parameter = new NavigationParameters();
					parameter.Add("pageFromPush", App.CurrentApp.PageFromPush);
				}

				if (App.PendingNotificationId.IsNotEmpty())
				{
					if (parameter == null)
					{
						parameter = new NavigationParameters();
					}

					parameter.Add("IsUnauthenticatedPush", true);
				}

				await NavigationService.SafeNavigateAsync("app:///LoginPage", parameter, null, true, 3, true);

				// Cleared only after navigation returns, so a failed navigation leaves the stored
				// push page in place for a later attempt.
				App.CurrentApp.PageFromPush = null;
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
        }

        /// <summary>
        /// Maps server error codes. A version mismatch prompts for an update; the expired-token,
        /// invalid-token and force-logout codes show an expiry alert and then log out. Any other
        /// code shows a global snackbar and is tracked with its number; for example, code 42 with
        /// message "Bad request" is tracked as "Code: 42, Bad request".
        /// </summary>
        private void HandleApiErrorResponse(ErrorResponseCodes code, ApiException apiException)
        {
            try
            { 
                switch (code)
                {
                    case ErrorResponseCodes.IncorrectAppVersion:
                        // BeginInvokeOnMainThread returns at once, so this method finishes before
                        // the alert appears. Exceptions thrown inside the lambda are not caught by
                        // the surrounding try.
                        Device.BeginInvokeOnMainThread(async () => await HandleIncorrectAppVersion());
                        break;
                    case ErrorResponseCodes.TokenExpired:
                    case ErrorResponseCodes.InvalidToken:
                    case ErrorResponseCodes.ForceLogout:
                        Device.BeginInvokeOnMainThread(async () => await HandleLoginExpired());
                        break;
                    default:
                        DisplaySnackBar(GetString("ApiErrorMessageOthers"), "Ok", null, null, null, false, true, ModalTitle.None, 3);
                        string message = apiException?.InnerException?.Message ?? apiException?.Message;

                        var Id = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                        SegmentAnalytics.TrackError(Id, Page, apiException?.Uri, $"Code: {(int)code}, {message}", ErrorType.ApiError, apiException?.StatusCode);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private async Task HandleIncorrectAppVersion()
        {
            // The store opens only when the user accepts the update alert.
            if (await ModalService.DisplayAppUpdateAlertAsync())
            {
                PlatformTasks.ShowAppInStore();
            }
        }

        private async Task HandleLoginExpired()
        {
            // The alert is awaited first, so the user sees it before the logout tears down the
            // session.
            await ModalService.DisplayLoginExpiredAlertAsync();
            await LogoutService.ForceLogout(false);
        }

        /// <summary>
        /// Public wrapper using the same argument as the login-expired path.
        /// </summary>
        public async Task ForceLogout()
        {
            await LogoutService.ForceLogout(false);
        }

        /// <summary>
        /// Forwards to the snackbar service, adding this page's name and reordering the arguments
        /// to the service's order, with priority moved ahead of isGlobal. Callers in this class
        /// pass priority 1 for downtime and 3 for errors; the default is 99.
        /// </summary>
        protected virtual void DisplaySnackBar(string message,
            string acceptButtonKey,
            Func<Task> acceptAction = null,
            string dismissButtonKey = null,
            Func<Task> dismissAction = null,
            bool trackAnalytics = false,
            bool isGlobal = false,
            ModalTitle analyticsTitle = ModalTitle.None,
            int priority = 99,
            string automationId = null, bool isAllInLine = false)
        {
            SnackbarService.DisplaySnackBar(message,
                acceptButtonKey,
                acceptAction,
                dismissButtonKey,
                dismissAction,
                trackAnalytics,
                priority,
                isGlobal,
                analyticsTitle,
                Page, automationId, isAllInLine);
            IsDisplayingSnackBar = true;
        }

        #region Notifications

        /// <summary>
        /// Returns true only on iOS, and only when the notification permission is still
        /// undetermined and the given event has not been recorded. On iOS 9 or lower, the
        /// allowed-push event must also be unrecorded. On newer versions that last condition is
        /// fixed at true. A summary of all inputs is logged.
        /// </summary>
        protected async Task<bool> ShouldShowNotificationsDialogAsync(AppEvents appEvent)
        {
            //Show only in iOS
            var shouldShow = false;

            if (!VisualDesign.IsiOS)
                return shouldShow;

            var sb = new StringBuilder();

            var permissionStatus = await Permissions.GetNotificationPermissionStatus();
            var hasEventNotHappened = await EventsRepository.HasNotHappened(appEvent, true);
            var hasAllowedPushNotifications = true;

            if (isiOS9OrLower)
                hasAllowedPushNotifications = await EventsRepository.HasNotHappened(AppEvents.AllowedPushNotificationsOniOS9, false);

            shouldShow = permissionStatus == PermissionStatus.Undetermined && hasEventNotHappened && hasAllowedPushNotifications;

            sb.AppendLine("===================================");
            sb.AppendLine($"Notification PermissionStatus : {permissionStatus}");
            // The logged lines negate the stored flags so each one reads as whether the event
            // happened.
            sb.AppendLine($"{appEvent} Event happened: {!hasEventNotHappened}");
            sb.AppendLine($"AllowedPushNotificationsOniOS9 Event : {!hasAllowedPushNotifications}");
            sb.AppendLine($"Should show permissions dialog : {shouldShow}");
            sb.AppendLine($"===================================");

            Log.Debug(sb.ToString());

            return shouldShow;
        }

        #endregion

        #region Offer Dialog

        /// <summary>
        /// Looks up the message's reason to choose the modal title: "OfferReminder" maps to
        /// OfferReminder, "PWO" maps to PWO, and empty, null or any other value maps to JobOffer.
        /// It then sets the texts, rebuilds the view command for this offer and shows the dialog.
        /// As async void, all of this happens after the lookup completes.
        /// </summary>
        public async void ShowNewOfferDialog(string pagePath, string title, string message, string messageId)
        {
            var reason = await GetMessageReason(messageId);
            switch (reason)
            {
                case "OfferReminder":
                    JobModalTitle = ModalTitle.OfferReminder;
                    break;
                case "PWO":
                    JobModalTitle = ModalTitle.PWO;
                    break;
                default:
                    JobModalTitle = ModalTitle.JobOffer;
                    break;
            }
            
            NewOfferDialogTitle = title;
            NewOfferDialogMessage = message;

            ViewOfferCommand = new DelegateCommand(() =>
            {
                OnViewJobOffer(pagePath, messageId, JobModalTitle);
            });

            ShowNewJobOfferDialog = true;
        }

        /// <summary>
        /// A blank message id skips the repository and yields an empty string. A message that is
        /// not found yields null. Both fall to the default case in ShowNewOfferDialog.
        /// </summary>
        private async Task<string> GetMessageReason(string messageId)
        {
            var reason = string.Empty;
            
            if (!string.IsNullOrWhiteSpace(messageId))
            {
                var messageCenterMessage = await MessageCenterRepository.GetMessage(messageId);
                reason = messageCenterMessage?.Reason;
            }

            return reason;
        }
        
        /// <summary>
        /// The dialog closes only after navigation succeeds. On failure it stays open and the error
        /// goes through HandleException.
        /// </summary>
        private async void OnViewJobOffer(string pagePath, string messageId, ModalTitle modalTitle)
        {
            try
            {
                await NavigationService.SafeNavigateAsync(pagePath);
                OnDismissShowOfferDialog();
            }
            catch (Exception ex)
            {
                await HandleException(ex);
            }
        }

        protected virtual void OnDismissShowOfferDialog()
        {
            ShowNewJobOfferDialog = false;
        }

        #endregion

        #region Navigation

        /// <summary>
        /// A clean view model always navigates. When dirty, the user is asked, and leaving is
        /// allowed if they confirm or if the state became clean meanwhile. If the alert throws, the
        /// error is reported and navigation is allowed. When navigation is refused, the menu
        /// selection is republished for this page, so the menu does not stay on the abandoned
        /// target.
        /// </summary>
        public virtual async Task<bool> CanNavigateAsync(INavigationParameters parameters)
        {
            var result = !IsDirty;
            try
            {
                if (!result)
                {
                    result = await ModalService.DisplayLeaveWithoutSavingAlertAsync() || !IsDirty;
                }
            }
            catch (Exception e)
            {
                OnApiError(e);
                result = true;
            }

            if (!result)
            {
                UpdateSelectedMenuItem();
            }
            
            return result;
        }

        #endregion
        
        #region Push Notifications Dialogs

        /// <summary>
        /// Reads three optional parameters. The dialog is shown only when both texts are non-empty
        /// and the type is not None.
        /// </summary>
        private void TryShowNotificationsDialog(INavigationParameters parameters)
        {
            parameters.TryGetValue("NotificationDialogMessage", out string message);
            parameters.TryGetValue("NotificationDialogTitle", out string title);
            parameters.TryGetValue("NotificationDialogType", out ModalTitle type);

            if (message.IsNotEmpty() && title.IsNotEmpty() && ModalTitle.None != type)
            {
                DisplayNotificationsDialog(message, title, type);
            }
        }

        /// <summary>
        /// The texts and type are set before the visibility flag, so bindings already hold the
        /// content when the dialog appears.
        /// </summary>
        public virtual void DisplayNotificationsDialog(string message, string title, ModalTitle type)
        {
            NotificationsDialogMessage = message;
            NotificationsDialogTitle = title;
            NotificationsDialogType = type;

            ShowNotificationsDialog = true;
        }

        /// <summary>
        /// Requests push registration and reports the opt-in. On iOS 9 or lower, it also records
        /// the allowed event, which makes ShouldShowNotificationsDialogAsync return false from then
        /// on.
        /// </summary>
        protected void OnAllowClicked()
        {
            PushService.RegisterForNotifications();

            if (isiOS9OrLower)
                EventsRepository.RegisterHappened(AppEvents.AllowedPushNotificationsOniOS9, false);

            TracKNotificationEnabled(true);
        }

        protected void OnNotNowClicked()
        {
            TracKNotificationEnabled(false);
        }

        /// <summary>
        /// Requires a signed-in user, because CurrentUser is dereferenced without a null check.
        /// </summary>
        private void TracKNotificationEnabled(bool opt_in)
        {
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.NOTIFICATIONS_ENABLED(userId, opt_in);
        }

        #endregion
        #region Survey

        /// <summary>
        /// A survey result is handled only when the "surveyResult" key is present. The contact flag
        /// is optional and stays false when absent.
        /// </summary>
        private async void CheckSurveyCompleteness(INavigationParameters parameters)
        {
            try
            {
                var surveyResult = false;
                var surveyResultContact = false;

                if (parameters?.TryGetValue("surveyResult", out surveyResult) == true)
                {
                    parameters?.TryGetValue("surveyResultContact", out surveyResultContact);
                    DisplaySurveyFinishedDialog(surveyResult, surveyResultContact);
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Chooses between three presentations: a positive result always uses the custom modal with
        /// an icon; a negative result uses system alerts on Android and the custom modal without an
        /// icon elsewhere. The contact-me variants format the brand name into the message.
        /// </summary>
        private async void DisplaySurveyFinishedDialog(bool isPositiveFeedback, bool contactMe)
        {
            if (isPositiveFeedback)
            {
                // The modal for the positive feedback is a custom modal with an icon
                SurveyFinishedModalType = contactMe ? ModalTitle.SurveyCompletePositiveContact : ModalTitle.SurveyCompletePositiveNoContact;
                SurveyFinishedIcon = "ic_chatbubble_feedback";
                SurveyFinishedTitle = GetString("SurveyFinishedPositiveFeedbackTitle");
                SurveyFinishedMessage = contactMe ? string.Format(GetString("SurveyFinishedPositiveFeedbackContactMe"), App.BrandName) : GetString("SurveyFinishedPositiveFeedbackDontContactMe");
                ShowSurveyFinishedModal = true;
            }
            else if (IsAndroid)
            {
                try
                {
                    // Show the negative feedback system modal on Android
                    if (contactMe)
                    {
                        await ModalService.DisplaySurveyNegativeFeedBackContactAlertAsync();
                    }
                    else
                    {
                        await ModalService.DisplaySurveyNegativeFeedBackDoNotContactAlertAsync();
                    }
                }
                catch (Exception e)
                {
                    // Logged rather than rethrown, since an exception escaping this async void
                    // method would not reach any caller.
                    Log.Error(e);
                }
            }
            else
            {
                // The modal for negative feedback on iOS is the same custom modal as the positive feedback but without the icon
                SurveyFinishedModalType = contactMe ? ModalTitle.SurveyCompleteNegativeContact : ModalTitle.SurveyCompleteNegativeNoContact;
                SurveyFinishedIcon = null;
                SurveyFinishedTitle = GetString("SurveyFinishedNegativeFeedbackTitle");
                SurveyFinishedMessage = contactMe ? string.Format(GetString("SurveyFinishedNegativeFeedbackContactMe"), App.BrandName) : GetString("SurveyFinishedNegativeFeedbackDontContactMe");
                ShowSurveyFinishedModal = true;
            }
        }

        #endregion

        #region Pin

        /// <summary>
        /// Passes the callback to the PIN entry page as a navigation parameter, together with the
        /// challenge state. The returned task completes with the navigation, not with the
        /// challenge's outcome.
        /// </summary>
        public virtual Task RequestSecureAction(Func<PinChallengeResult, Task<bool>> action)
        {
            var parameters = new NavigationParameters();
            parameters.Add("pinCallback", action);
            parameters.Add("pinScreenState", PinScreenState.Challenge);

            return NavigationService.SafeNavigateAsync("PinEntryPage", parameters, true, true, 3, false);
        }

        /// <summary>
        /// Does nothing when no PIN is set. Otherwise it requests a challenge on the main thread: a
        /// cancel sends the user home, and the callback returns true only on success.
        /// </summary>
        public virtual async void PinExpired(bool isModal = false)
        {
            if (!await App.CurrentApp?.Resolve<ISecurityRepository>().IsPinSet())
            {
                return;
            }

            await ThreadHelper.RunOnMainThread(async () =>
            {
                await RequestSecureAction(async challengeResult =>
                {
                    if (challengeResult == PinChallengeResult.Canceled)
                    {
                        await App.CurrentApp.NavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage");
                    }

                    return challengeResult == PinChallengeResult.Success;
                });
            });
        }

        #endregion

        /// <summary>
        /// Sends the menu path through the event aggregator for the menu to select the matching
        /// item. CanNavigateAsync calls this even when the path is null.
        /// </summary>
        private void UpdateSelectedMenuItem()
        {
            EventAggregator.GetEvent<SelectMenuItemEvent>().Publish(menuPagePath);
        }
    }
}
