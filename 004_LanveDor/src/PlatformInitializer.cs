/*
 * Builds the app's dependency-injection setup on a Prism registry backed by DryIoc, and can
 * rebuild it later in a different mode. RegisterTypes keeps the registry it is given and clears a
 * fixed list of earlier registrations. It then lets the platform subclass register its native
 * types before adding pages, general services, modal pages and finally the brand. IsInDemoMode is
 * the one switch shared across these steps: it picks fake services with an in-memory cache or live
 * API clients with the on-disk cache, and it is also handed to ApplicationStateManager when that
 * is resolved. ReconfigureContainer repeats the whole sequence on the stored registry, so a mode
 * change only takes effect after that call.
 */
using System.Net.Http;
using System.Reflection;
using AirshipBindings;
using Akavache;
using DryIoc;
using LanveDor.Common;
using LanveDor.DemoMode;
using LanveDor.Environment;
using LanveDor.Features;
using LanveDor.Proxy;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Analytics.Measurements;
using LanveDor.Services.Background;
using LanveDor.Services.ErrorHandling;
using LanveDor.Services.Fake;
using LanveDor.Services.Helpers;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.Utils;
using LanveDor.Views;
using Prism;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Navigation;

namespace LanveDor
{
    /// <summary>
    /// Subclasses supply only RegisterNativeTypes; the unregister pass, pages, shared services,
    /// modals and brand registration are common to every platform.
    /// </summary>
    public abstract class PlatformInitializer : IPlatformInitializer
    {
        /// <summary>
        /// Brand given at construction; RegisterBrandTypes puts this same instance into the
        /// container on every run and then lets it add its own registrations.
        /// </summary>
        protected IBrand brand;
        /// <summary>
        /// Called second in RegisterTypes, after the unregister pass and before pages and shared
        /// services, so a platform subclass registers its native implementations here again on each
        /// run.
        /// </summary>
        protected abstract void RegisterNativeTypes();

        /// <summary>
        /// Set only through RegisterTypes, so it stays null until a call passes a registry;
        /// Container and every registration helper below read it.
        /// </summary>
        protected IContainerRegistry ContainerRegistry { get; private set; }

        /// <summary>
        /// Fetched from the registry on each access rather than cached, so it always follows the
        /// registry currently held.
        /// </summary>
        protected IContainer Container => ContainerRegistry.GetContainer();

        /// <summary>
        /// Read when RegisterGeneralTypes runs to choose fake or live services, and again when
        /// ApplicationStateManager is first resolved. Setting it alone changes no existing
        /// registration until RegisterTypes or ReconfigureContainer runs.
        /// </summary>
        public bool IsInDemoMode { get; set; }

        public PlatformInitializer(IBrand brand)
        {
            this.brand = brand;
        }

        /// <summary>
        /// A null argument keeps the registry from an earlier call, which is what
        /// ReconfigureContainer relies on, so the first call has to pass a real registry. The steps
        /// run in a fixed order: clear, native, navigation, general, modal, brand.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry = null)
        {
            ContainerRegistry = containerRegistry ?? ContainerRegistry;
            // Clearing first lets the registrations below be made again on a second run without
            // DryIoc keeping the older ones beside them, which matters when a run switches between
            // the demo and live sets.
            UnregisterAll();
            RegisterNativeTypes();
            RegisterNavigationTypes();
            RegisterGeneralTypes();
            RegisterModalTypes();
            RegisterBrandTypes();
        }

        /// <summary>
        /// Removes each listed service type from the container: HTTP handlers and API clients, fake
        /// and live repositories, the IApiService wrappers and the app services. Only the types
        /// named here are removed; a registration for any other type made in an earlier run stays
        /// in place.
        /// </summary>
        private void UnregisterAll()
        {
            Container.Unregister<Assembly>();
            Container.Unregister<ApiClient>();
            Container.Unregister<SpecialClient>();
            Container.Unregister<PreliminaryClient>();
            Container.Unregister<SchedulingApiClient>();
            Container.Unregister<ReferralApiClient>();
            Container.Unregister<GetStoreAppVersionApiClient>();
            Container.Unregister<BaseTokenDelegatingHandler>();
            Container.Unregister<RefreshTokenDelegatingHandler>();
            Container.Unregister<SchedulingTokenDelegatingHandler>();
            Container.Unregister<ReferralTokenDelegatingHandler>();
            Container.Unregister<EBClientHandler>();
            Container.Unregister<SchedulingClientHandler>();
            Container.Unregister<ReferralClientHandler>();
            Container.Unregister<HttpClientHandler>();
            Container.Unregister<IActivityRepository>();
            Container.Unregister<IActivityRepositoryFake>();
            Container.Unregister<IAddToCalendarTask>();
            Container.Unregister<ISegmentAnalytics>();
            Container.Unregister<IFirebaseAnalyticsService>();
            Container.Unregister<IAnalyticsRepository>();

            // Each wrapper is removed separately because DryIoc treats every closed generic, such
            // as IApiService<IJobService>, as its own service type.
            Container.Unregister<IApiService<ISchedulingService>>();
            Container.Unregister<IApiService<IReferralService>>();
            Container.Unregister<IApiService<GetStoreAppVersionProvider>>();
            Container.Unregister<IApiService<IActivityService>>();
            Container.Unregister<IApiService<IAvailabilityService>>();
            Container.Unregister<IApiService<IConfigService>>();
            Container.Unregister<IApiService<IJobService>>();
            Container.Unregister<IApiService<ILoginService>>();
            Container.Unregister<IApiService<IPayStubService>>();
            Container.Unregister<IApiService<ISurveyService>>();
            Container.Unregister<IApiService<IUserService>>();
            Container.Unregister<IApiService<IUIConfigService>>();

            Container.Unregister<IApplicationManager>();
            Container.Unregister<IApplicationStateManager>();
            Container.Unregister<IAppSettingsService>();
            Container.Unregister<IAssignmentBackgroundFetchService>();
            Container.Unregister<IAuthenticationService>();
            Container.Unregister<IAuthTokenProvider>();
            Container.Unregister<IAvailabilityRepository>();
            Container.Unregister<IBaseUrlProvider>();
            Container.Unregister<ISegmentProvider>();
            Container.Unregister<IOptOutUrlProvider>();
            Container.Unregister<ISecureStorageUrlProvider>();
            // The cache is cleared because the two branches of RegisterGeneralTypes supply
            // different IBlobCache objects: an in-memory one for demo and the on-disk one
            // otherwise.
            Container.Unregister<IBlobCache>();
            Container.Unregister<IBrowser>();
            Container.Unregister<ICacheService>();
            Container.Unregister<IConfigProvider>();
            Container.Unregister<IConfigRepository>();
            Container.Unregister<IUIConfigProvider>();
            Container.Unregister<IUIConfigRepository>();
            Container.Unregister<IConfigService>();
            Container.Unregister<IConnectivityService>();
            Container.Unregister<ICrashLogService>();
            Container.Unregister<IDemoModeDataLoader>();
            Container.Unregister<IDemoModeStorage>();
            Container.Unregister<IDeviceInfoService>();
            Container.Unregister<IErrorHandlingProvider>();
            Container.Unregister<IErrorHandlingService>();
            Container.Unregister<IEventsRepository>();
            Container.Unregister<IFileDownloadService>();
            Container.Unregister<IFileReader>();
            Container.Unregister<IJobRepository>();
            Container.Unregister<IJobService>();
            Container.Unregister<IKeyboardAssist>();
            Container.Unregister<ILocalNotificationService>();
            Container.Unregister<ILoggingService>();
            Container.Unregister<ILogoutService>();
            Container.Unregister<IMessageCenterRepository>();
            Container.Unregister<IMessageCenterService>();
            Container.Unregister<IModalService>();
            Container.Unregister<IOpenMapTask>();
            Container.Unregister<IPayStubService>();
            Container.Unregister<IPermissions>();
            Container.Unregister<IPhoneCallTask>();
            Container.Unregister<IPlatform>();
            Container.Unregister<IPlatformTasks>();
            Container.Unregister<IProxySimulator>();
            Container.Unregister<IPushNotificationService>();
            Container.Unregister<ISendEmailTask>();
            Container.Unregister<IServerInfoProvider>();
            Container.Unregister<ISingleSignOnService>();
            Container.Unregister<IStartupFlow>();
            Container.Unregister<IStatusContactSupportFeature>();
            Container.Unregister<ISurveyService>();
            Container.Unregister<IUserAgentHelper>();
            Container.Unregister<IUserProvider>();
            Container.Unregister<IUserRepository>();
            Container.Unregister<IUXCamService>();
            Container.Unregister<ISecurityRepository>();
            Container.Unregister<ICryptographyService>();
            Container.Unregister<ISchedulingRepository>();
            Container.Unregister<ISchedulingService>();
            Container.Unregister<IReferralService>();
            Container.Unregister<IGetStoreAppVersion>();
            Container.Unregister<ISchedulingTokenProvider>();
            Container.Unregister<IReferralTokenProvider>();
            Container.Unregister<IClipboardService>();
            Container.Unregister<IResourcesService>();
            Container.Unregister<IEnvironmentRepository>();
            Container.Unregister<IOptimizelyFlag>();
        }

        /// <summary>
        /// Registers the HTTP handler pipeline and the providers used in both modes, then either
        /// the demo or the live set, and finally the shared services. Singletons here are created
        /// on first resolve and then reused.
        /// </summary>
        private void RegisterGeneralTypes()
        {
            // Handlers are transient, so each resolve creates a new one; trackDisposableTransient
            // makes the container record each disposable instance so it disposes of them itself.
            // Requests for BaseTokenDelegatingHandler receive a RefreshTokenDelegatingHandler.
            Container.Register<BaseTokenDelegatingHandler, RefreshTokenDelegatingHandler>(Reuse.Transient,
                setup: Setup.With(trackDisposableTransient: true));
            Container.Register<SchedulingTokenDelegatingHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));
            Container.Register<ReferralTokenDelegatingHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));
            Container.Register<EBClientHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));
            Container.Register<SchedulingClientHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));
            Container.Register<ReferralClientHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));
            Container.Register<HttpClientHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));

            // Token, URL and server-info providers are singletons registered in both modes, so
            // demo and live services read the same provider instances.
            Container.Register<IAuthTokenProvider, BearerTokenProvider>(Reuse.Singleton);
            Container.Register<IAuthenticationService, AuthenticationService>(Reuse.Singleton);
            Container.Register<IBaseUrlProvider, BaseUrlProvider>(Reuse.Singleton);
            Container.Register<ISegmentProvider, SegmentProvider>(Reuse.Singleton);
            Container.Register<IOptOutUrlProvider, OptOutUrlProvider>(Reuse.Singleton);
            Container.Register<ISecureStorageUrlProvider, SecureStorageUrlProvider>(Reuse.Singleton);
            Container.Register<IUserAgentHelper, UserAgentHelper>(Reuse.Singleton);
            Container.Register<IServerInfoProvider, ServerInfoProvider>(Reuse.Singleton);
            Container.Register<IProxySimulator, ProxySimulator>(Reuse.Singleton);
            Container.Register<ISchedulingTokenProvider, SchedulingTokenProvider>(Reuse.Singleton);
            Container.Register<IReferralTokenProvider, ReferralTokenProvider>(Reuse.Singleton);

            // Demo mode registers fakes for the repositories and for the IApiService wrappers of
            // config, UI config, job, pay stub, survey, scheduling and referral; the login and
            // user wrappers registered after the branch are the real ApiService in both modes.
            if (IsInDemoMode)
            {
                Container.Register<IActivityRepository, ActivityRepositoryFake>(Reuse.Singleton);
                Container.Register<IActivityRepositoryFake, ActivityRepositoryFake>(Reuse.Singleton);
                Container.Register<IApiService<IConfigService>, ApiServiceFake<IConfigService>>(Reuse.Singleton);
                Container.Register<IApiService<IUIConfigService>, ApiServiceFake<IUIConfigService>>(Reuse.Singleton);
                Container.Register<IApiService<IJobService>, ApiServiceFake<IJobService>>(Reuse.Singleton);
                Container.Register<IApiService<IPayStubService>, ApiServiceFake<IPayStubService>>(Reuse.Singleton);
                Container.Register<IApiService<ISurveyService>, ApiServiceFake<ISurveyService>>(Reuse.Singleton);
                Container.Register<IApiService<ISchedulingService>, ApiServiceFake<ISchedulingService>>(Reuse.Singleton);
                Container.Register<IApiService<IReferralService>, ApiServiceFake<IReferralService>>(Reuse.Singleton);
                Container.Register<ISchedulingService, SchedulingServiceFake>(Reuse.Singleton);
                Container.Register<IReferralService, ReferralServiceFake>(Reuse.Singleton);
                Container.Register<IAvailabilityRepository, AvailabilityRepositoryFake>(Reuse.Singleton);
                Container.Register<IConfigService, ConfigServiceFake>(Reuse.Singleton);
                Container.Register<IUIConfigService, UIConfigServiceFake>(Reuse.Singleton);
                Container.Register<IDemoModeDataLoader, DemoModeDataLoader>(Reuse.Singleton);

                Container.Register<IFileReader, EmbeddedResourceFileReader>(Reuse.Singleton);
                Container.Register<IJobService, JobServiceFake>(Reuse.Singleton);
                Container.Register<IPayStubService, PayStubServiceFake>(Reuse.Singleton);
                Container.Register<ISurveyService, SurveyServiceFake>(Reuse.Singleton);
                Container.Register<IUserRepository, UserRepositoryFake>(Reuse.Singleton);

                // Akavache's in-memory cache, so data cached during a demo session is gone when
                // the process ends and stays apart from the on-disk cache used in live mode.
                Container.UseInstance<IBlobCache>(BlobCache.InMemory);
            }
            else
            {
                // Live mode registers the real repositories and the concrete API client classes,
                // each a singleton shared by every service that takes it.
                Container.Register<IActivityRepository, ActivityRepository>(Reuse.Singleton);
                Container.Register<ApiClient>(Reuse.Singleton);
                Container.Register<SpecialClient>(Reuse.Singleton);
                Container.Register<PreliminaryClient>(Reuse.Singleton);
                Container.Register<SchedulingApiClient>(Reuse.Singleton);
                Container.Register<ReferralApiClient>(Reuse.Singleton);
                Container.Register<GetStoreAppVersionApiClient>(Reuse.Singleton);

                Container.Register<IApiService<IActivityService>, ApiService<IActivityService>>(Reuse.Singleton);
                Container.Register<IApiService<IAvailabilityService>, ApiService<IAvailabilityService>>(Reuse.Singleton);
                Container.Register<IApiService<IConfigService>, ApiService<IConfigService>>(Reuse.Singleton);
                Container.Register<IApiService<IJobService>, ApiService<IJobService>>(Reuse.Singleton);
                Container.Register<IApiService<IPayStubService>, ApiService<IPayStubService>>(Reuse.Singleton);
                Container.Register<IApiService<ISurveyService>, ApiService<ISurveyService>>(Reuse.Singleton);
                Container.Register<IApiService<IUIConfigService>, ApiService<IUIConfigService>>(Reuse.Singleton);
                Container.Register<IAvailabilityRepository, AvailabilityRepository>(Reuse.Singleton);
                Container.Register<IUserRepository, UserRepository>(Reuse.Singleton);
                // BlobCache.LocalMachine is Akavache's persistent cache; UseInstance registers
                // that existing object instead of a type for the container to construct.
                Container.UseInstance(BlobCache.LocalMachine);

                // Parameters.Of.Type<ApiClient> replaces the constructor argument of type
                // ApiClient: the scheduling ApiService receives the SchedulingApiClient singleton,
                // resolved when the service itself is first resolved. The next two lines do the
                // same for referrals and the store app-version check.
                Container.Register<IApiService<ISchedulingService>, ApiService<ISchedulingService>>(Reuse.Singleton, Parameters.Of.Type<ApiClient>(r => Container.Resolve<SchedulingApiClient>()));
                Container.Register<IApiService<IReferralService>, ApiService<IReferralService>>(Reuse.Singleton, Parameters.Of.Type<ApiClient>(r => Container.Resolve<ReferralApiClient>()));
                Container.Register<IApiService<IGetStoreAppVersion>, ApiService<IGetStoreAppVersion>>(Reuse.Singleton, Parameters.Of.Type<ApiClient>(r => Container.Resolve<GetStoreAppVersionApiClient>()));
            }

            Container.Register<EBClientHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));
            Container.Register<HttpClientHandler>(Reuse.Transient, setup: Setup.With(trackDisposableTransient: true));
            // Shared services from here on are registered whatever the mode.
            Container.Register<ISnackbarService, SnackbarService>(Reuse.Singleton);
            Container.Register<ISegmentAnalytics, SegmentAnalytics>(Reuse.Singleton);
            Container.Register<IAnalyticsRepository, AnalyticsRepository>(Reuse.Singleton);
            // Login and user calls go through the real ApiService in demo mode too.
            Container.Register<IApiService<ILoginService>, ApiService<ILoginService>>(Reuse.Singleton);
            Container.Register<IApiService<IUserService>, ApiService<IUserService>>(Reuse.Singleton);
            // The lambda runs when ApplicationStateManager is first resolved and passes the
            // current IsInDemoMode as its bool constructor argument; being a singleton, it keeps
            // the value it got then.
            Container.Register<IApplicationStateManager, ApplicationStateManager>(Reuse.Singleton, Parameters.Of.Type<bool>(r => IsInDemoMode));
            Container.Register<IAppSettingsService, AppSettingsService>(Reuse.Singleton);
            Container.Register<IAssignmentBackgroundFetchService, AssignmentBackgroundFetchService>(Reuse.Singleton);
            Container.Register<ICacheService, CacheService>(Reuse.Singleton);
            Container.Register<IConfigProvider, ConfigProvider>(Reuse.Singleton);
            Container.Register<IConfigRepository, ConfigRepository>(Reuse.Singleton);
            Container.Register<IUIConfigProvider, UIConfigProvider>(Reuse.Singleton);
            Container.Register<IUIConfigRepository, UIConfigRepository>(Reuse.Singleton);
            Container.Register<IConnectivityService, ConnectivityService>(Reuse.Singleton);
            Container.Register<IDemoModeStorage, DemoModeStorage>(Reuse.Singleton);
            Container.Register<IErrorHandlingProvider, DebugErrorHandlingProvider>(Reuse.Singleton);
            Container.Register<IErrorHandlingService, DefaultErrorHandlingService>(Reuse.Singleton);
            Container.Register<IEventsRepository, EventsRepository>(Reuse.Singleton);
            Container.Register<IFileDownloadService, FileDownloadService>(Reuse.Singleton);
            Container.Register<IFileReader, EmbeddedResourceFileReader>(Reuse.Singleton);
            Container.Register<IJobRepository, JobRepository>(Reuse.Singleton);
            Container.Register<ILogoutService, LogoutService>(Reuse.Singleton);
            Container.Register<IMessageCenterRepository, MessageCenterRepository>(Reuse.Singleton);
            Container.Register<IModalService, ModalService>(Reuse.Singleton);
            Container.Register<IOverlayNavigationService, OverlayNavigationService>(Reuse.Singleton);
            Container.Register<IPushNotificationService, PushNotificationService>(Reuse.Singleton);
            Container.Register<ISendEmailTask, SendEmailTask>(Reuse.Singleton);
            Container.Register<ISingleSignOnService, SingleSignOnService>(Reuse.Singleton);
            Container.Register<IStartupFlow, StartupFlow>(Reuse.Singleton);
            Container.Register<IUserProvider, UserProvider>(Reuse.Singleton);
            Container.Register<ISecurityRepository, SecurityRepository>(Reuse.Singleton);
            Container.Register<ICryptographyService, CryptographyService>(Reuse.Singleton);
            Container.Register<ISchedulingRepository, SchedulingRepository>(Reuse.Singleton);
            // Transient, so each resolve yields a new measurement object and timings from
            // different navigations or API calls share no state.
            Container.Register<INavigationDurationMeasurement, NavigationDurationMeasurement>(Reuse.Transient);
            Container.Register<IApiDurationMeasurementFactory, ApiDurationMeasurementFactory>(Reuse.Transient);
            // Registered under the key Prism uses for its page navigation service, so page
            // navigation goes through SecureNavigationService; no reuse is given, so DryIoc's
            // default transient reuse applies.
            Container.Register<INavigationService, SecureNavigationService>(serviceKey: "PageNavigationService");
            // The placeholder makes IBrand a known service at this point; RegisterBrandTypes later
            // replaces it with the real brand instance, which is why the brand step runs after
            // this method.
            Container.RegisterPlaceholder<IBrand>();
            Container.Register<IResourcesService, ResourcesService>(Reuse.Singleton);
            Container.Register<IEnvironmentRepository, EnvironmentRepository>(Reuse.Singleton);
            Container.Register<IOptimizelyFlag, OptimizelyFlag>(Reuse.Singleton);
        }

        /// <summary>
        /// Maps each page type to a navigation name. Unless a name is given, Prism uses the class
        /// name and pairs the page with a view model by its naming convention.
        /// </summary>
        private void RegisterNavigationTypes()
        {
            ContainerRegistry.RegisterForNavigation<ApplicationStatusPage>();
            ContainerRegistry.RegisterForNavigation<AvailabilityPage>();
            ContainerRegistry.RegisterForNavigation<ContactPage>();
            ContainerRegistry.RegisterForNavigation<DeclineOfferPage>();
            ContainerRegistry.RegisterForNavigation<EditProfilePage>();
            ContainerRegistry.RegisterForNavigation<HomePage>();
            ContainerRegistry.RegisterForNavigation<InitializationSeguePage>();
            ContainerRegistry.RegisterForNavigation<InvalidDeeplinkPage>();
            ContainerRegistry.RegisterForNavigation<JobDetailsPage>();
            ContainerRegistry.RegisterForNavigation<LoginPage>();
            ContainerRegistry.RegisterForNavigation<MainNavigationPage>();
            ContainerRegistry.RegisterForNavigation<MyActivityPage>();
            ContainerRegistry.RegisterForNavigation<MyInfoPage>();
            // NavigationBarPage is reached by the name "Navigation" rather than its class name, so
            // navigation URIs must use that string.
            ContainerRegistry.RegisterForNavigation<NavigationBarPage>("Navigation");
            ContainerRegistry.RegisterForNavigation<NotificationsPage>();
            ContainerRegistry.RegisterForNavigation<PayStubDetailsPage>();
            ContainerRegistry.RegisterForNavigation<PayStubsPage>();
            ContainerRegistry.RegisterForNavigation<ProfilePage>();
            ContainerRegistry.RegisterForNavigation<SettingsPage>();
            ContainerRegistry.RegisterForNavigation<SurveyPage>();
            ContainerRegistry.RegisterForNavigation<PinEntryPage>();
            ContainerRegistry.RegisterForNavigation<InterviewDetailsPage>();
            ContainerRegistry.RegisterForNavigation<SelfSchedulingPage>();
            ContainerRegistry.RegisterForNavigation<ResourcesPage>();
            ContainerRegistry.RegisterForNavigation<ResourcesDetailsPage>();
            ContainerRegistry.RegisterForNavigation<CallOffDisclaimerPage>();
            ContainerRegistry.RegisterForNavigation<CallOffReasonListPage>();
            // The view model is given explicitly, so Prism binds ReferralsPageViewModel instead of
            // finding one by convention; the referral offers and late-coming pages do the same.
            ContainerRegistry.RegisterForNavigation<ReferralsPage, ViewModels.ReferralsPageViewModel>();
            ContainerRegistry.RegisterForNavigation<ReferralsTermsPage>();
            ContainerRegistry.RegisterForNavigation<ReferralsOffersPage, ViewModels.ReferralsOffersPageViewModel>();
            ContainerRegistry.RegisterForNavigation<EnvironmentSelectorPage>();
            ContainerRegistry.RegisterForNavigation<DeepLinkBuilderPage>();
            ContainerRegistry.RegisterForNavigation<CacheBrowserPage>();
            ContainerRegistry.RegisterForNavigation<CacheContentPage>();
            ContainerRegistry.RegisterForNavigation<InterviewCancellationReasonPage>();
            ContainerRegistry.RegisterForNavigation<InterviewCancellationDisclaimerPage>();
            ContainerRegistry.RegisterForNavigation<AccessibilityStatementPage>();
            ContainerRegistry.RegisterForNavigation<AccessibilityStatementLoginPage>();
            ContainerRegistry.RegisterForNavigation<LateComingPage, ViewModels.LateComingPageViewModel>();
            ContainerRegistry.RegisterForNavigation<InterviewLateComingPage>();
            ContainerRegistry.RegisterForNavigation<ElectronicCommunicationPage>();
            ContainerRegistry.RegisterForNavigation<ResetPasswordPage>();
            ContainerRegistry.RegisterForNavigation<RemoveMyDataPage>();
            ContainerRegistry.RegisterForNavigation<CustomWebViewPage>();
            ContainerRegistry.RegisterForNavigation<HomeMainPage>();
            ContainerRegistry.RegisterForNavigation<Assignments>();
            ContainerRegistry.RegisterForNavigation<JobSearchPage>();
            ContainerRegistry.RegisterForNavigation<FavoritesPage>();
            ContainerRegistry.RegisterForNavigation<AboutPage>();
            ContainerRegistry.RegisterForNavigation<OpenSourceCreditPage>();
        }

        /// <summary>
        /// Modal pages go through ModalService's static helper with the registry instead of
        /// RegisterForNavigation, pairing each modal view with its view model.
        /// </summary>
        public void RegisterModalTypes()
        {
            ModalService.RegisterModalPage<LanveDor.Views.Modals.ReferralDetailsModal, LanveDor.ViewModels.Modals.ReferralDetailsModalViewModel>(ContainerRegistry);
            ModalService.RegisterModalPage<LanveDor.Views.Modals.QRCodeModal, LanveDor.ViewModels.Modals.QRCodeModalViewModel>(ContainerRegistry);
        }

        /// <summary>
        /// Repeats the whole registration sequence on the registry stored by the last RegisterTypes
        /// call, for example after IsInDemoMode changes; it needs an earlier call that passed a
        /// registry.
        /// </summary>
        public void ReconfigureContainer()
        {
            RegisterTypes();
        }

        public void RegisterBrandTypes()
        {
            // Replace overwrites both the IBrand placeholder from RegisterGeneralTypes and the
            // instance from an earlier run, since UnregisterAll doesn't remove IBrand.
            Container.RegisterInstance(brand, ifAlreadyRegistered: IfAlreadyRegistered.Replace);
            // The brand adds its own registrations last, after every shared registration in this
            // class.
            brand.RegisterTypes(ContainerRegistry);
        }
    }
}
