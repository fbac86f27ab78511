/*
 * Application root for a Prism and DryIoc Xamarin.Forms app. The constructor records brand,
 * version and screen metrics and creates the analytics client. OnInitialized sets up logging and
 * CurrentApp, and OnStart restores the login flag from the token provider, wires the user provider
 * into helpers, subscribes to events and opens the initialization page. The static flags
 * IsStartingUp, IsPaused and IsLoggedIn decide whether a push or shortcut navigates at once, is
 * parked in PageFromPush or Shortcut, or is sent to login instead. A demo-mode state change
 * reconfigures the container and loads demo data, and resuming refreshes the user and the visible
 * view models.
 */
#region

using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.DemoMode;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using LanveDor.ViewModels;
using Prism;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Device = Xamarin.Forms.Device;
using ILoggingService = LanveDor.Services.ILoggingService;
using System.Reactive.Linq;
using DryIoc;
using Plugin.Connectivity;
using Prism.Common;
using Prism.DryIoc;
using Xamarin.Essentials;
using NavigationPage = Xamarin.Forms.NavigationPage;
using LanveDor.Common;
using LanveDor.Controls.Converters;
using LanveDor.Extensions;
using LanveDor.Services;
using FFImageLoading.Svg.Forms;
using FFImageLoading;
using Segment.Analytics;
using IConfigProvider = LanveDor.Services.Providers.IConfigProvider;

#endregion

namespace LanveDor
{
    public partial class App
    {
        /// <summary>
        /// Starts true and nothing in this class sets it to false; while it is true, a logged-in
        /// push target is parked in PageFromPush and a shortcut is only stored.
        /// </summary>
        public static bool IsStartingUp { get; set; } = true;

        /// <summary>
        /// True until OnInitialized, then set false on start and resume and true on sleep;
        /// NavigateFromShortcut navigates only while it is false.
        /// </summary>
        public static bool IsPaused { get; set; } = true;

        /// <summary>
        /// Null until OnInitialized runs, so OnSleep, push handling and the other members that call
        /// CurrentApp.Resolve depend on initialization having happened first.
        /// </summary>
        public static App CurrentApp { get; private set; }

        public static string BrandName { get; private set; }

        private const string SegmentWriteKey = "YOUR_SEGMENT_WRITE_KEY";
        public IBrand Brand { get; set; }

        /// <summary>
        /// Recording of the current Assembly version number and build number
        /// </summary>
        public Version AppVersion { get; set; }

        /// <summary>
        /// Created in the constructor, so each new App replaces the shared client.
        /// </summary>
        public static Analytics Analytics { get; set; }

        /// <summary>
        /// Only read here, inside a log message.
        /// </summary>
        public static string PendingNotificationId { get; set; }

        /// <summary>
        /// Persisted through Plugin.Settings under the key "IsLoggedIn" (default false), so the
        /// value survives restarts until OnStart recomputes it from the access token.
        /// </summary>
        public static bool IsLoggedIn
        {
            get => Plugin.Settings.CrossSettings.Current.GetValueOrDefault("IsLoggedIn", false);
            set => Plugin.Settings.CrossSettings.Current.AddOrUpdateValue("IsLoggedIn", value);
        }

        /// <summary>
        /// A Global NavigationService that can be used to navigate a specific page of an application
        /// </summary>
        public static INavigationService MasterNavigation { get; set; }

        //Property for saving the navigation to push page while the app is starting up.
        public string PageFromPush { get; set; }

        /// <summary>
        /// Set on every NavigateFromShortcut call and cleared only after a logged-in navigation, so
        /// a path that led to the login page is kept and retried on the next resume.
        /// </summary>
        public string Shortcut { get; set; }

        /// <summary>
        /// Brand, version and screen metrics are set before InitializeComponent loads the XAML.
        /// </summary>
        public App(IBrand brand, IExtendedPlatformInitializer initializer) : base(initializer, true)
        {
            Brand = brand;
            BrandName = brand.Name;
            AppVersion = initializer.GetAppVersion();
            VisualDesign.Initialize(initializer.GetDeviceBounds(), initializer.GetStatusBarSize(),
                initializer.GetScreenDensity());
            App.Analytics = new Analytics(new Configuration(SegmentWriteKey, 20, 30));
            InitializeComponent();
        }

        /// <summary>
        /// With Replace, registering a service that already exists overrides the earlier
        /// registration instead of adding a second implementation, so a later re-registration wins
        /// when the service is resolved.
        /// </summary>
        protected override global::DryIoc.Rules CreateContainerRules() =>
            base.CreateContainerRules()
                .WithDefaultIfAlreadyRegistered(global::DryIoc.IfAlreadyRegistered.Replace);

        protected override void OnInitialized()
        {
            //Singleton for Log helper
            Log.Initialize(Resolve<ILoggingService>());
            // Resets the update-alert flag on every launch.
            Preferences.Set("Has_App_Update_Alert_Shown", false);
            CurrentApp = this;
            IsPaused = false;
        }

        protected override void OnStart()
        {
            base.OnStart();
            IsPaused = false;
            Log.Debug("OnStart");

            // A missing provider and a token that is not valid both give false.
            IsLoggedIn = Resolve<IAuthTokenProvider>()?.HasValidAccessToken ?? false;
            Log.Debug($"IsLoggedIn {IsLoggedIn}");

            var adSpaceAndDateTimeUserProvider = Resolve<IUserProvider>();
            // Both helpers get the same provider instance; ApplicationStateChanged repeats this
            // after the container is rebuilt so they do not keep the old instance.
            ResourceHelper.SetUserProvider(adSpaceAndDateTimeUserProvider);
            DateTimeExtensions.SetUserProvider(adSpaceAndDateTimeUserProvider);

            var eventAggregator = Resolve<IEventAggregator>();
            eventAggregator.GetEvent<UserChangedEvent>().Subscribe(UserChanged);
            eventAggregator.GetEvent<ApplicationStateChangedEvent>().Subscribe(ApplicationStateChanged);
            Console.WriteLine(generateAnnonymousID());
            _ = NavigationService.SafeNavigateAsync("app:///Navigation/InitializationSeguePage");
        }
        /// <summary>
        /// Returns the id stored under "anonymousID". When it is missing or empty, it creates a new
        /// GUID and saves it first, so later calls and launches return the same value.
        /// </summary>
        public string generateAnnonymousID()
        {
            var idsn = Preferences.Get("anonymousID", string.Empty);
            if (string.IsNullOrEmpty(idsn))
            {
                idsn = Guid.NewGuid().ToString();
               Preferences.Set("anonymousID",idsn);
            }

            return idsn;
        }

        private async void ApplicationStateChanged(ApplicationStateChangedEventArgs args)
        {
            //Has to be called before ReconfigureContainer to register correct implementation in container
            var platformInitializer = PlatformInitializer as PlatformInitializer;
            platformInitializer.IsInDemoMode = args.IsInDemoMode;
            platformInitializer.ReconfigureContainer();

            // Resolved again because ReconfigureContainer may have replaced the registration the
            // helpers were given in OnStart.
            var adSpaceAndDateTimeUserProvider = Resolve<IUserProvider>();
            ResourceHelper.SetUserProvider(adSpaceAndDateTimeUserProvider);
            DateTimeExtensions.SetUserProvider(adSpaceAndDateTimeUserProvider);

            // Only entering demo mode triggers more work; leaving it just reconfigures the
            // container and rebinds the helpers.
            if (platformInitializer.IsInDemoMode)
                await EnableDemoMode();
        }

        /// <summary>
        /// Runs in order: load demo data, refresh config, refresh the user, initialize assignment
        /// data, then mark logged in and open the home page with DemoModeLogin. Any exception is
        /// logged and stops the sequence, so IsLoggedIn and the current page stay unchanged.
        /// </summary>
        private async Task EnableDemoMode()
        {
            try
            {
                var dataLoader = Container.Resolve<IDemoModeDataLoader>();
                await dataLoader.LoadData();

                await Resolve<IConfigProvider>().Refresh();
                await Resolve<IUserProvider>().Refresh(false);

                await Resolve<IApplicationStateManager>()
                    .InitializeAssignmentData();

                var navigationParameters = new NavigationParameters();
                navigationParameters.Add("DemoModeLogin", true);
                IsLoggedIn = true;
                await NavigationService.SafeNavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage", navigationParameters);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        protected override void OnSleep()
        {
            // Only NullReferenceException is caught; any other exception from sleep handling or
            // analytics propagates.
            try
            {
                base.OnSleep();
                IsPaused = true;
                // TRACKING: APP BACKGROUNDED
                var analytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
                analytics.TRACK_APP_BACKGROUNDED();
            }
            catch (NullReferenceException e)
            {
                Log.Trace(this, $"Exception: If exception is due to Prism OnSleep(), please upgrade all Prism libraries\n{e.Log()}");
                Log.Error(e);
                //The existing version of prism has a bug where the PrismApplicationBase class doesn't set a navigation parameter at some point.
                //NavigationService is always null when the app is being closed on iOS.
            }
        }


        /// <summary>
        /// IsPaused is cleared before ResumeShortcutNavigation runs, because NavigateFromShortcut
        /// skips navigation while paused.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            IsPaused = false;
            
            // wait for 300 milliseconds on Android to give time for all the pop ups to be removed from the view hierarchy
            // prior to a new page being loaded. This gives the pop ups a chance to cancel before the new page is shown right away.
            if (Device.RuntimePlatform == Device.Android)
            {
                await Task.Delay(300);
            }

            // To ensure fresh state, refresh the user in case user was replaced or locked 
            if (Resolve<IAuthTokenProvider>()?.HasValidAccessToken ?? false)
            {
                // The refresh runs only with a valid token. ObserveOn uses the context current
                // after the Android delay, so OnGetUserSuccess and OnApiError run there and can
                // touch pages.
                Resolve<IUserProvider>()
                    ?.Refresh(false)
                    ?.ObserveOn(SynchronizationContext.Current)
                    .Subscribe(OnGetUserSuccess, OnApiError);
            }

            // TRACKING: APP OPENED
            var analytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
            analytics.TRACK_APP_OPENED();

            // Replays a stored shortcut last, after the user refresh has started and the open has
            // been tracked.
            await ResumeShortcutNavigation();
        }

        /// <summary>
        /// Acts only on users who are not allowed in, sending them to ApplicationStatusPage with a
        /// reset stack; allowed users cause nothing here.
        /// </summary>
        private async void UserChanged(LanveDor.Events.UserChangedEventArgs args)
        {
            Log.Trace(this);
            if (!args.UserAllowedInApp)
            {
                await NavigationService.SafeNavigateAsync("app:///ApplicationStatusPage");
            }
        }

        protected override void ConfigureViewModelLocator()
        {
            // For a page, the view model gets a navigation service tied to that page, falling back
            // to the app-wide NavigationService when none is created. Resolution skips the
            // container cache and injects that service for INavigationService parameters.
            ViewModelLocationProvider.SetDefaultViewModelFactory((view, type) =>
            {
                if (view is Xamarin.Forms.Page page)
                {
                    var navService =
                        NavigationServiceExtensions.CreateNavigationService(Container as IContainerExtension, page)
                        ?? NavigationService;

                    return Container
                        .GetContainer()
                        .WithoutCache()
                        .WithDependencies(global::DryIoc.Parameters.Of.Type<INavigationService>(_ => navService))
                        .Resolve(type);
                }

                // Views that are not pages get plain constructor resolution with no per-page
                // navigation service.
                return Container
                    .GetContainer()
                    .WithoutCache()
                    .Resolve(type);
            });
        }

        /// <summary>
        /// Internally, the app uses the following method to resolve services from the DryIoc manager.
        /// This method should be used to resolve a singleton instance of LanveDorMobileApp Services.
        /// </summary>
        /// <typeparam name="T">The type of the service to resolve</typeparam>
        /// <param name="serviceKey">The service key, for example for registration of multiple implementations of an interface.</param>
        /// <returns>The type resolved from the DryIoc Container</returns>
        public T Resolve<T>(object serviceKey = null)
        {
            // A null serviceKey resolves the default registration of T.
            return Container.GetContainer().Resolve<T>(serviceKey);
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry) { }

        public async Task NavigateFromPushNotification(string page, string deep_link = null, bool isDeepLink = false)
        {
            try
            {
                // TRACKING: DEEP LINK CLICKED
                var analytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
                var oaeUserID = Convert.ToString(CurrentApp.Resolve<IUserProvider>().CurrentUser?.OaeUserId);
                if (isDeepLink)
                {
                    analytics.TRACK_DEEPLINK_CLICKED(oaeUserID, deep_link);
                }

                Log.Trace(this, page ?? "");
                var target = page;
                if (IsStartingUp && IsLoggedIn)
                {
                    Log.Debug($"App is starting up, holding push notification until initialization is completed");
                    PageFromPush = target;
                    return;
                }

                if (IsLoggedIn)
                {
                    Log.Debug($"Navigating deeplink {target}");
                    if (!target.StartsWith("app:///LoginPage", StringComparison.OrdinalIgnoreCase))
                    {
                        // TRACKING: DEEP LINK OPENED
                        if (isDeepLink)
                        {
                            // Opened is tracked only when navigation is actually attempted, so
                            // clicks can outnumber opens.
                            analytics.TRACK_DEEPLINK_OPENED(oaeUserID, deep_link);
                        }
                        await NavigationService.SafeNavigateAsync(target);
                    }
                }
                else
                {
                    //This applies when user taps a push notification
                    if (!IsStartingUp)
                    {
                        Log.Debug($"Navigating to Login instead of deeplink with a pending notification {PendingNotificationId}");
                        await NavigationService.SafeNavigateAsync("app:///LoginPage",
                            new NavigationParameters { { "IsUnauthenticatedPush", true }, { "pageFromPush", target } });
                    }
                    else
                    {
                        Log.Debug($"Not logged in while starting up, do nothing because after StartupFlow user will be redirected to Login with a PendingNotificationId");
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Stores the path first, then navigates only when neither starting up nor paused. Logged
        /// out, it opens the login page and keeps Shortcut. Otherwise the stored value waits for
        /// OnResume.
        /// </summary>
        public async Task NavigateFromShortcut(string page)
        {
            try
            {
                Log.Trace(this, page ?? "");
                CurrentApp.Shortcut = page;
                if (!IsStartingUp && !IsPaused)
                {
                    if (IsLoggedIn)
                    {
                        await NavigationService.SafeNavigateAsync(page);
                        CurrentApp.Shortcut = null;
                    }
                    else
                    {
                        await NavigationService.SafeNavigateAsync("app:///LoginPage");
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private async Task ResumeShortcutNavigation()
        {
            // Replays whatever NavigateFromShortcut left stored, including a path that earlier led
            // to login.
            if (CurrentApp.Shortcut.IsNotEmpty())
            {
                await NavigateFromShortcut(CurrentApp.Shortcut);
            }
        }

        /// <summary>
        /// Finds the top page under MainPage and asks its view model, if it is a
        /// NavigationAwareViewModelBase, to show the offer dialog; failures are logged and the
        /// message is dropped.
        /// </summary>
        public void OnNewOfferedJobReceived(string pagePath, string title, string message, string messageId)
        {
            try
            {
                Log.Trace(this, $"{pagePath} {title} {message}");
                PageUtilities.InvokeViewAndViewModelAction<NavigationAwareViewModelBase>(PageUtilities.GetCurrentPage(CurrentApp.MainPage), v => v.ShowNewOfferDialog(pagePath, title, message, messageId));
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public void MoveToBack()
        {
            Log.Trace(this);
            Container.Resolve<IApplicationManager>().MoveToBack();
        }

        /// <summary>
        /// Sets the user on the provider before tagging crash reports with the user's OaeUserId.
        /// </summary>
        public void SetCurrentUser(User user)
        {
            Resolve<IUserProvider>().SetCurrentUser(user);
            Resolve<ICrashLogService>().SetUserInfo(user.OaeUserId.ToString());
        }

        public async Task ShowOptOutAlert(string email)
        {
            // Runs on the main thread because it shows a modal alert; the message is the
            // "OptOutAlertMessage" resource formatted with the email.
            await ThreadHelper.RunOnMainThread(async () =>
            {
                await Resolve<IModalService>().DisplayResetPasswordAlertAsync(
                    ResourceHelper.GetFormattedString("OptOutAlertMessage", email)
                );
            });
        }

        public async Task NavigateAsync(string page, INavigationParameters parameters = null, bool? useModalNavigation = null,
            bool animated = true)
        {
            // Goes through SafeNavigateAsync, while GoBackAsync below calls the navigation service
            // directly.
            await NavigationService.SafeNavigateAsync(page, parameters, useModalNavigation, animated);
        }

        public async Task GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null)
        {
            await NavigationService.GoBackAsync(parameters, useModalNavigation);
        }

        private async void OnGetUserSuccess(User user)
        {
            // A null user from the refresh leaves the view models untouched.
            if (user != null)
            {
                await RefreshViewModels();
            }
        }

        /// <summary>
        /// Refreshes up to three binding contexts that implement IRefreshableOnResume: the current
        /// page, the MainNavigationPage itself, and the current page of its detail NavigationPage.
        /// If any step throws, the view state is treated as unknown and the user is force-logged
        /// out.
        /// </summary>
        private async Task RefreshViewModels()
        {
            try
            {
                //Refresh current page
                (PageUtilities.GetCurrentPage(CurrentApp.MainPage).BindingContext as IRefreshableOnResume)?.RefreshOnResume();
                var secondaryNav = MainPage as MainNavigationPage;
                (secondaryNav?.BindingContext as IRefreshableOnResume)?.RefreshOnResume();
                ((secondaryNav?.Detail as NavigationPage)?.CurrentPage?.BindingContext as IRefreshableOnResume)?.RefreshOnResume();
            }
            catch (Exception unableToDetermineStateError)
            {
                Log.Error(unableToDetermineStateError);
                Log.Trace(this, "Force user to logout since unable to determine state of current view");
                await CurrentApp.Resolve<ILogoutService>().ForceLogout(false);
            }
        }

        private void OnApiError(Exception error)
        {
            // Routes refresh errors to the visible page's view model, passing false as the second
            // argument to HandleApiError.
            PageUtilities.InvokeViewAndViewModelAction<NavigationAwareViewModelBase>(
                PageUtilities.GetCurrentPage(CurrentApp.MainPage),
                viewModel =>
                {
                    viewModel.HandleApiError(error, false);
                });
        }
    }
}
