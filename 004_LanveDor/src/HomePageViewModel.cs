/*
 * Drives a home screen that loads the user's assignments, offers and interviews, or recommended
 * jobs when none exist, and turns them into carousel cards and map pins that stay aligned as the
 * user swipes or taps. OnNavigatedTo reads the navigation parameters, then LoadAndNavigateAsync
 * fills the screen from the cache and then from the live repositories, and may open an offer,
 * assignment, interview or survey straight away. OnAssignmentsAndOffersReceived and
 * PopulateCarouselItems build the shared CarouselItems, CustomPins and centered-card state, and
 * OnItemCentered, OnPinTapped and CenteredIndex keep that state in step. Handbook, onboarding,
 * interview, survey and review snackbars, an app-update check, and a sliding content frame driven
 * by SolviTroContentViewer events all hang off the same lifecycle. MainPageViewModelAsync must run
 * before any of the frame's events fire.
 */
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Models.Enums;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using SolviTro;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Common;
using Prism.Logging;
using Prism.Navigation;
using Polly;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Location = Xamarin.Essentials.Location;
using System.Diagnostics.CodeAnalysis;
using LanveDor.Comparers;

namespace LanveDor
{
    /// <summary>
    /// Implements IRefreshableOnResume through RefreshOnResume. The same method also runs when the
    /// offer dialog is dismissed and whenever JobsUpdatedEvent is published between OnAppearing and
    /// OnDisappearing.
    /// </summary>
    public class HomePageViewModel : NavigationAwareViewModelBase, IRefreshableOnResume
    {
        /// <summary>
        /// Day spans read by CheckPendingReviewRequest. A yearly cycle restarts, and an earlier
        /// review stops blocking new prompts, once more than 364 days have passed. A new prompt
        /// needs at least 60 days since the last one was presented.
        /// </summary>
        private const int REVIEW_PROMPT_YEAR_CYCLE = 364;
        private const int REVIEW_PROMPT_QUARTER_CYCLE = 60;

        #region Instance Variables

        /// <summary>
        /// MapPosition is where the map is centered and follows the centered card. HomePosition is
        /// the user's home, and RefreshMap compares it against the current user's address.
        /// </summary>
        private Position mapPosition;
        private Position homePosition;

        /// <summary>
        /// After the first PopulateCarouselItems run, ListViewItems refers to the same instance as
        /// CarouselItems, so the map carousel and the list show identical cards. The only place
        /// FavoriteJobItems is given a value is the constructor, which sets an empty collection.
        /// </summary>
        private ObservableRangeCollection<CardViewModel> carouselItems;
        private ObservableRangeCollection<CardViewModel> listViewItems;
        private ObservableRangeCollection<CardViewModel> favoriteJobItems;

        private CardViewModel centeredCarouselItem;
        /// <summary>
        /// The home pin is placed first whenever the list is rebuilt. Every rebuild assigns a new
        /// List instance, so SetProperty sees a different reference and raises a change.
        /// </summary>
        private List<CustomPin> customPins;

        private Color searchBarColor;

        /// <summary>
        /// Set when job or interview details are opened. Cleared by DismissJobDetails and after
        /// each load in OnNavigatedTo. While it is set, LoadAndNavigateAsync skips both the cache
        /// and the live reload unless a refresh, an application or a deep link asks for one, or the
        /// device is offline.
        /// </summary>
        private bool isViewingDetails = false;
        private bool displayAddressBubble = false;
        /// <summary>
        /// Inputs of the last PopulateCarouselItems run. The next inputs are compared against these
        /// so that identical data is not rebuilt into new cards.
        /// </summary>
        private IEnumerable<Job> previousJobList = null;
        private IEnumerable<Interview> previousInterviews = null;
        private bool showEmptyState;
        private bool showCarousel;

        private string searchText;

        private CustomPin homePin;
        /// <summary>
        /// Null means no zoom cap. OnAssignmentsAndOffersReceived sets 25 when it shows recommended
        /// jobs instead of the user's own items.
        /// </summary>
        private double? maxZoom = null;

        private string selectedPinId = null;

        /// <summary>
        /// True while a survey-reply snackbar raised by this class may be showing.
        /// CheckPendingSurvey uses it to dismiss that snackbar when a different job is centered.
        /// </summary>
        private bool isShowingSurveyAlert = false;
        private bool hideAddressBubble = false;
        /// <summary>
        /// Counters exposed through read-only properties. They are assigned through the fields, so
        /// no property change is raised when they move.
        /// </summary>
        private int assingmentCount = 0;
        private int matchedJobCount = 0;
        private int offerCount = 0, pwoCount = 0;
        private bool needsOnboarding;

        /// <summary>
        /// The last job and interview reported to analytics, used so that re-centering the same
        /// card does not report it again. OnNavigatedFrom resets both, so cards are reported afresh
        /// after the user returns.
        /// </summary>
        private Job lastTrackedJob = null;
        private Interview lastTrackedInterview = null;

        /// <summary>
        /// Filled from the "AppliedJobId" navigation parameter. OnRecommendedJobsReceived uses it
        /// to mark the matching recommended card as applied.
        /// </summary>
        private string appliedJobId = null;

        /// <summary>
        /// Review state loaded by CheckPendingReviewRequest and then changed by the toast response
        /// handlers. Those handlers dereference it without a null check; this holds because the
        /// toast is shown only after the field has been assigned.
        /// </summary>
        private ReviewPromptStatus latestReviewStatus = null;
        private bool showMapView = true;
        private bool searchView = true;
        private bool isHomeScreen = true;

        #region SolviTro

        private SolviTroContentView SolviTroContentViewer = null;
        /// <summary>
        /// Fractions of the parent height that SolviTroContentFrameHeightPercentage applies to the
        /// content frame. Each banner layout value maps to one of these fractions.
        /// </summary>
        private readonly double bannerFullSize = 1;
        private readonly double bannerTwoThirdsSize = 0.75;
        private readonly double bannerHalfSize = 0.50;
        private readonly double bannerOneThirdSize = 0.33;
        private readonly double otherScreensFullSize = 1;

        /// <summary>
        /// Null until MainPageViewModelAsync supplies them. The constraints are rebuilt every time
        /// the height percentage changes.
        /// </summary>
        private Frame SolviTroContentFrame = null;
        private Constraint solviTroContentFrameHeightConstraint;
        private Constraint solviTroContentFrameYConstraint;
        private double solviTroContentFrameHeightPercentage;


        #endregion

        #endregion
        #region Private Properties

        /// <summary>
        /// Shared empty sequences used as fallbacks when assignments, offers or interviews are
        /// null.
        /// </summary>
        private IEnumerable<Job> EmptyJobsList { get; } = Enumerable.Empty<Job>();
        private IEnumerable<Interview> EmptyInterviewList { get; } = Enumerable.Empty<Interview>();

        private ISingleSignOnService SingleSignOnService { get; }
        private IApiService<ILoginService> LoginService { get; }
        private IApiService<IGetStoreAppVersion> AppVersionService { get; }
        private ISchedulingRepository SchedulingRepository { get; }
        private IJobRepository JobRepository { get; }
        private IApiService<IUserService> UserService { get; }
        private IPhoneCallTask PhoneCallTask { get; }

        private IActivityRepository ActivityRepository { get; }
        private IConfigProvider ConfigProvider { get; }

        private IBrowser Browser { get; }

        private ISendEmailTask SendEmailTask { get; }

        private IBrand Brand { get; }

        private IApplicationStateManager ApplicationStateManager { get; }

        /// <summary>
        /// The feature-flag source read for the employee handbook version. The handbook snackbar
        /// logic compares that version with the one stored in Preferences.
        /// </summary>
        private IOptimizelyFlag OptimizelyFlagInstance { get; }

        /// <summary>
        /// Created in OnAppearing and disposed in OnDisappearing. Those two calls must stay paired
        /// so that JobsUpdatedEvent only triggers refreshes while the page is showing.
        /// </summary>
        private Prism.Events.SubscriptionToken jobsUpdatedSubscription;
        #endregion

        /// <summary>
        /// Stores the services and builds the commands, and passes a fixed absolute route to the
        /// base class together with the navigation and user services. No data is loaded here:
        /// loading starts in OnNavigatedTo, and the content frame is wired later by
        /// MainPageViewModelAsync.
        /// </summary>
        public HomePageViewModel(
            INavigationService navigationService,
            IApiService<ILoginService> loginService,
            IApiService<IGetStoreAppVersion> appVersionService,
            IJobRepository jobRepository,
            ISchedulingRepository schedulingRepository,
            IApiService<IUserService> userService,
            IPhoneCallTask phoneCallTask,
            IActivityRepository activityRepository,
            IConfigProvider configProvider,
            IUserProvider userProvider,
            ISingleSignOnService singleSignOnService,
            IBrowser browser,
            IBrand brand,
            ISendEmailTask sendEmailTask,
            IApplicationStateManager applicationStateManager,
            IOptimizelyFlag optimizelyFlagInstane) : base("app:///MainNavigationPage/Navigation/HomeMainPage", navigationService, userProvider)
        {
            ApplicationStateManager = applicationStateManager;

            Brand = brand;
            SendEmailTask = sendEmailTask;

            Browser = browser;
            LoginService = loginService;
            AppVersionService = appVersionService;
            JobRepository = jobRepository;
            SchedulingRepository = schedulingRepository;
            UserService = userService;
            PhoneCallTask = phoneCallTask;
            ActivityRepository = activityRepository;
            ConfigProvider = configProvider;

            // These command instances are also handed to every card in PopulateCarouselItems, so a
            // tap on a card routes back to OpenJobDetails or OpenInterviewDetails.
            OpenJobDetailsCommand = new ThrottledCommand<JobCardViewModel>(OpenJobDetails);
            OpenInterviewDetailsCommand = new ThrottledCommand<InterviewCardViewModel>(OpenInterviewDetails);

            // Starts as an empty list so that RefreshMap and OnFinishedLoadingJobs can enumerate
            // the pins before the first load completes.
            CustomPins = new List<CustomPin>();

            ItemCenteredCommand = new Command<CardViewModel>(OnItemCentered);
            PinTappedCommand = new Command<CustomPin>(OnPinTapped);
            OpenMapViewCommand = new Command(OpenMapView);
            OpenListViewCommand = new Command(OpenListView);
            ClearTextCommand = new Command(ClearText);
            CloseSearchCommand = new Command(CloseSearch);
            ShowFilterCommand = new Command(ShowFilter);
            CarouselItems = new ObservableRangeCollection<CardViewModel>();
            ListViewItems = new ObservableRangeCollection<CardViewModel>();
            FavoriteJobItems = new ObservableRangeCollection<CardViewModel>();

            CallBrandCommand = new DelegateCommand(CallBrand);

            MaxZoom = null;

            OpenJobSearchPageCommand = new ThrottledCommand(OpenJobSearchPage);
            OpenNotificationsPageCommand = new ThrottledCommand(OpenNotificationsPage);

            SingleSignOnService = singleSignOnService;

            OptimizelyFlagInstance = optimizelyFlagInstane;
        }


        /// <summary>
        /// Wires the content frame and its viewer, then subscribes the five viewer events. Every
        /// handler uses SolviTroContentFrame, so this call must come before any event fires. The
        /// frame starts at full height and is moved 1000 units down, out of view, until a banner or
        /// another screen slides it back to 0.
        /// </summary>
        public async Task MainPageViewModelAsync(Frame _SolviTroContentFrame, SolviTroContentView _SolviTroContentViewer)
        {
            SolviTroContentViewer = _SolviTroContentViewer;
            SolviTroContentFrame = _SolviTroContentFrame;

            SolviTroContentViewer.OTUI_OnClose += SolviTroContentViewer_OTUI_OnClose;
            SolviTroContentViewer.OTUI_OnShowingBanner += SolviTroContentViewer_OTUI_OnShowingBanner;
            SolviTroContentViewer.OTUI_OnShowingOther += SolviTroContentViewer_OTUI_OnShowingOther;
            SolviTroContentViewer.OTUI_ClickedOnURL += SolviTroContentViewer_OTUI_ClickedOnURL;
            SolviTroContentViewer.OTUI_DataIsReady += SolviTroContentViewer_OTUI_DataIsReady;

            SolviTroContentFrameHeightPercentage = bannerFullSize;

            await SolviTroContentFrame.TranslateTo(0, 1000);
        }

        #region Public Properties

        [SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "<Pending>")]
        public Command<CardViewModel> CarouselItemTappedCommand { get; set; }

        [SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "<Pending>")]
        public Command<int> PositionChangedCommand { get; set; }

        [SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "<Pending>")]
        public Command<CardViewModel> ItemCenteredCommand { get; set; }

        [SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "<Pending>")]
        public Command<CustomPin> PinTappedCommand { get; set; }
        public Command OpenMapViewCommand { get; private set; }
        public Command OpenListViewCommand { get; private set; }
        public Command ClearTextCommand { get; private set; }
        public Command CloseSearchCommand { get; private set; }
        public Command ShowFilterCommand { get; private set; }
        public ThrottledCommand OpenJobSearchPageCommand { get; private set; }
        public ThrottledCommand OpenNotificationsPageCommand { get; private set; }
        public DelegateCommand CallBrandCommand { get; set; }

        
        /// <summary>
        /// The setter centers the card at the new index. ElementAtOrDefault returns null for an
        /// index out of range, so with 3 cards, setting 5 changes only the stored index and leaves
        /// the centered card, the pins and the map as they were.
        /// </summary>
        public int CenteredIndex
        {
            get { return centeredIndex; }
            set
            {
                SetProperty(ref centeredIndex, value);
                
                var carouselCentered = CarouselItems.ElementAtOrDefault(CenteredIndex);

                if (carouselCentered != null)
                {
                    CenteredCarouselItem = carouselCentered;
                    OnItemCentered(carouselCentered);
                }
            }
        }
        /// <summary>
        /// Created lazily, once, from the current user's home address. RefreshMap updates its
        /// Address in place instead of replacing it, so the same pin object stays in CustomPins.
        /// </summary>
        public CustomPin HomePin
        {
            get
            {
                if (homePin == null)
                {
                    homePin = CreateHomePin(UserProvider.CurrentUser.HomeAddress);
                }
                return homePin;
            }
        }

        public override string Page { get => "Home"; }

        public ObservableRangeCollection<CardViewModel> CarouselItems
        {
            get => carouselItems;
            set => SetProperty(ref carouselItems, value);
        }

        public ObservableRangeCollection<CardViewModel> ListViewItems
        {
            get => listViewItems;
            set => SetProperty(ref listViewItems, value);
        }

        public ObservableRangeCollection<CardViewModel> FavoriteJobItems
        {
            get => favoriteJobItems;
            set => SetProperty(ref favoriteJobItems, value);
        }

        public CardViewModel CenteredCarouselItem
        {
            get => centeredCarouselItem;
            set => SetProperty(ref centeredCarouselItem, value);
        }

        public Color SearchBarColor
        {
            get => searchBarColor;
            set => SetProperty(ref searchBarColor, value);
        }

        public Position MapPosition
        {
            get => mapPosition;
            set => SetProperty(ref mapPosition, value);
        }

        public Position HomePosition
        {
            get => homePosition;
            set => SetProperty(ref homePosition, value);
        }

        public List<CustomPin> CustomPins
        {
            get => customPins;
            set => SetProperty(ref customPins, value);
        }

        public bool DisplayAddressBubble
        {
            get => displayAddressBubble;
            set => SetProperty(ref displayAddressBubble, value);
        }

        public bool ShowEmptyState
        {
            get => showEmptyState;
            set => SetProperty(ref showEmptyState, value);
        }

        public bool ShowCarousel
        {
            get => showCarousel;
            set => SetProperty(ref showCarousel, value);
        }

        public bool ShowMapView
        {
            get => showMapView;
            set => SetProperty(ref showMapView, value);
        }

        public bool SearchView
        {
            get => searchView;
            set => SetProperty(ref searchView, value);
        }

        public string SearchText
        {
            get => searchText;
            set => SetProperty(ref searchText, value);
        }

        /// <summary>
        /// Read from the current user on every access. RefreshMap raises its change notification
        /// because the value can differ after the user record is refreshed.
        /// </summary>
        public double PreferredJobRadius => UserProvider.CurrentUser.PreferredJobRadius;

        public double? MaxZoom
        {
            get => maxZoom;
            set => SetProperty(ref maxZoom, value);
        }

        public string SelectedPinId
        {
            get => selectedPinId;
            set => SetProperty(ref selectedPinId, value);
        }

        public bool HideAddressBubble
        {
            get => hideAddressBubble;
            set => SetProperty(ref hideAddressBubble, value);
        }

        public bool IsHomeScreen
        {
            get => isHomeScreen;
            set => SetProperty(ref isHomeScreen, value);
        }
        public Constraint SolviTroContentFrameHeightConstraint
        {
            get => solviTroContentFrameHeightConstraint;
            set => SetProperty(ref solviTroContentFrameHeightConstraint, value);
        }

        public Constraint SolviTroContentFrameYConstraint
        {
            get => solviTroContentFrameYConstraint;
            set => SetProperty(ref solviTroContentFrameYConstraint, value);
        }

        /// <summary>
        /// Stores the fraction and rebuilds both constraints from it. For example, 0.5 with a
        /// parent 800 high gives a frame 400 high at Y 400, which keeps it docked to the bottom
        /// edge. A value of 1 fills the parent from Y 0.
        /// </summary>
        public double SolviTroContentFrameHeightPercentage
        {
            get => solviTroContentFrameHeightPercentage;
            set
            {
                SetProperty(ref solviTroContentFrameHeightPercentage, value);
                SolviTroContentFrameHeightConstraint = Constraint.RelativeToParent((parent) =>
                {
                    return parent.Height * SolviTroContentFrameHeightPercentage;
                });

                SolviTroContentFrameYConstraint = Constraint.RelativeToParent((parent) =>
                {
                    return parent.Height - (parent.Height * SolviTroContentFrameHeightPercentage);
                });
            }
        }

        #endregion

        /// <summary>
        /// Runs on every navigation to the page and is async void, so exceptions thrown after the
        /// first await are caught below rather than by the caller. It reads the parameters, loads
        /// data, handles deep links and dialogs, checks for updates and review prompts, and leaves
        /// IsBusy cleared in the finally block.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Runs before base.OnNavigatedTo so that any notification-dialog entries it adds are
            // already present in the parameters the base call receives.
            await AddNotificationParameters(parameters);
            base.OnNavigatedTo(parameters);
            
            // Lets a job application made on another page mark the matching carousel card as
            // applied without a reload.
            EventAggregator.GetEvent<AppliedToJobEvent>().Subscribe(OnAppliedToJob);

            try
            {
                IsBusy = false;


                //set flag since isHomeScreen is called before parameters.
                isHomeScreen = true;
                if (parameters.TryGetValue<bool>("referralNotSupported",
                out var RAFNotSupported) && RAFNotSupported)
                {
                    DisplaySnackBar(string.Format(GetString("BrandDoesNotSupportRAFSnackbar"), Brand.Name), "Ok");
                }

                // Any non-empty "JobFailedToLoad" value reports an API error with no exception
                // attached.
                parameters.TryGetValue<string>("JobFailedToLoad", out var failedtoload);
                if (failedtoload.IsNotEmpty())
                {
                    OnApiError(null);
                }

                // Reset from the user on every navigation. RefreshMap later compares against this
                // value to detect a changed home address.
                HomePosition = UserProvider.CurrentUser.HomeAddress.Position;

                parameters.TryGetValue<string>("assignmentId", out var assignmentId);
                parameters.TryGetValue<string>("jobOfferId", out var jobOfferId);
                parameters.TryGetValue<bool>("UserAppliedForJob", out var userHasApplied);
                parameters.TryGetValue<string>("AppliedJobId", out appliedJobId);
                parameters.TryGetValue<bool>("ShouldRefresh", out var shouldRefresh);
                parameters.TryGetValue<bool>("AppStartup", out var fromStartup);
                parameters.TryGetValue<bool>("UserAcceptedOffer", out var userAcceptedOffer);
                parameters.TryGetValue<string>("surveyId", out var surveyId);
                parameters.TryGetValue<string>("PushMessageId", out var pushMessageId);
                parameters.TryGetValue("DemoModeLogin", out bool demoModeLogin);
                parameters.TryGetValue<bool>("shouldOpenInterviewScheduling", out var shouldOpenInterviewScheduling);
                parameters.TryGetValue<string>("interviewId", out var interviewId);
                parameters.TryGetValue("shouldOpenWebview", out bool shoudlOpenWebview);
                parameters.TryGetValue<bool>("PWOInterestedConfirmed", out var interestOnPWOconfirmed);
                parameters.TryGetValue<bool>("CallOffConfirmed", out var interviewCalledOff);


                // OpenWebviewPrompt is async void and is not awaited, so its modal can appear
                // while the load below is still running.
                if (shoudlOpenWebview)
                {
                    OpenWebviewPrompt(parameters);
                }

                // Loading uses isViewingDetails as it stood before this navigation. The flag is
                // cleared only further down, after the load has finished.
                await LoadAndNavigateAsync(userHasApplied, shouldRefresh, jobOfferId, assignmentId, interviewId, surveyId, pushMessageId, fromStartup, shouldOpenInterviewScheduling, interviewCalledOff);

                if (demoModeLogin)
                {
                    ShowDemoModeDialog = true;
                }

                // Requires both the configuration flag and the parameter. A user who needs no
                // interview gets an explanatory modal. A user who needs one and is offered
                // self-scheduling goes straight to scheduling.
                if (ConfigProvider.CurrentConfiguration.IsSelfSchedulingOffered && shouldOpenInterviewScheduling)
                {
                    if (!UserProvider.CurrentUser.NeedsInterview)
                    {
                        await ModalService.DisplayNoInterviewNecessaryModalAsync();
                    }
                    else if (UserProvider.CurrentUser.IsSelfSchedulingOffered)
                    {
                        await InterviewSnackbarAction();
                    }
                }
                if (interestOnPWOconfirmed)
                {
                    await ModalService.DisplayPWOInterestConfirmedMessage();
                }
                // Fire-and-forget: CheckAppUpdate is async void, so the analytics and review
                // checks below run without waiting for the store lookup.
                CheckAppUpdate();
                SendViewHomeAnalytics();

                isViewingDetails = false;
                await CheckPendingReviewRequest(userAcceptedOffer);
                SetSearchBarColor();
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills the screen in two passes. It first renders cached assignments when nothing special
        /// was requested or the device is offline, then renders live assignments, offers and
        /// interviews when online and a reload is warranted. After that it opens any deep-linked
        /// interview, assignment or offer. Errors are logged, and the finally block makes sure some
        /// state is rendered.
        /// </summary>
        private async Task LoadAndNavigateAsync(bool userHasApplied, bool shouldRefresh, string jobOfferId, string assignmentId, string interviewId, string surveyId, string pushMessageId, bool fromStartup, bool shouldOpenInterviewScheduling, bool interviewCalledOff)
        {
            var offers = Enumerable.Empty<OfferedJob>();
            var assignments = Enumerable.Empty<AssignedJobSummary>();
            IEnumerable<Interview> interviews = Enumerable.Empty<Interview>();

            // A deep link to any specific item forces the live pass even when details are open, so
            // the linked item can be looked up in fresh data.
            var shouldCheckComponents = jobOfferId.IsNotEmpty() || assignmentId.IsNotEmpty() || interviewId.IsNotEmpty();

            var stateUpdated = false;

            try
            {
                // && binds tighter than ||, so this reads as "nothing special was requested, or
                // the device is offline". For example, coming back from details with no parameters
                // while offline still reads the cache, but the cache pass updates the screen only
                // if it holds assignments.
                if (!isViewingDetails && !userHasApplied && !shouldRefresh && !shouldCheckComponents || !ConnectivityService.IsConnected())
                {
                    assignments = await JobRepository.GetAssignmentsFromCache();
                    offers = await JobRepository.GetOffersFromCache();

                    if (assignments?.Any() ?? false)
                    {
                        assingmentCount = assignments.Count();
                        await OnAssignmentsAndOffersReceived(assignments, offers);
                        stateUpdated = true;
                    }
                }

                // Skipped when returning from details with no trigger, which keeps the existing
                // carousel as it was. It also needs connectivity, so going offline leaves only the
                // cache pass above.
                if ((!isViewingDetails || userHasApplied || shouldRefresh || shouldCheckComponents) && ConnectivityService.IsConnected())
                {
                    if (shouldRefresh)
                    {
                        await UserProvider.Refresh();
                    }

                    // The busy indicator is shown only when the cache pass rendered nothing, so
                    // cached cards stay visible without a spinner while live data loads.
                    IsBusy = !stateUpdated;

                    if (surveyId.IsNotEmpty())
                    {
                        await ViewSurvey(surveyId, pushMessageId);
                    }

                    IEnumerable<AssignedJobSummary> liveAssignments;

                    // App startup fetches the full live assignments. Other navigations fetch the
                    // ordinary live assignments.
                    if (fromStartup)
                    {
                        liveAssignments = await JobRepository.GetFullLiveAssignments();
                    }
                    else
                    {
                        liveAssignments = await JobRepository.GetLiveAssignments();
                    }

                    // A null live result keeps whatever the cache supplied, along with its count.
                    if (liveAssignments != null)
                    {
                        assignments = liveAssignments;
                        assingmentCount = assignments.Count();
                    }

                    offers = await JobRepository.GetLiveOffers();
                    if (ConfigProvider.CurrentConfiguration.IsSelfSchedulingOffered)
                    {
                        interviews = await GetInterviews();
                    }
                    else
                    {
                        interviews = Enumerable.Empty<Interview>();
                    }
                    // Offers and PWO items share one list, and CountByJobType splits them into the
                    // two counters.
                    offerCount = offers.CountByJobType(CardType.Offer);
                    pwoCount = offers.CountByJobType(CardType.PWO);

                    await OnAssignmentsAndOffersReceived(assignments, offers, interviews);
                    stateUpdated = true;

                    if (NeedToDisplayHandBookSnackbar())
                    {
                        DisplayHandBookSnackbar();
                    }

                    if (NeedToDisplayOnBoardingSnackbar())
                    {
                        DisplayOnboardingSnackbar();
                    }

                    // Not shown when this navigation is already opening interview scheduling,
                    // which avoids a snackbar that duplicates that flow.
                    if (ConfigProvider.CurrentConfiguration.IsSelfSchedulingOffered && UserProvider.CurrentUser.NeedsInterview && !shouldOpenInterviewScheduling)
                    {
                        DisplayInterviewSnackbar();
                    }
                    if (interviewCalledOff)
                    {
                        await ModalService.InterviewCanceledModalAsync();
                    }
                }

                // Only one target is opened, in this order: interview, then assignment, then
                // offer. An interview link is handled only when self-scheduling is offered;
                // otherwise it falls through to the assignment and offer checks.
                if (shouldCheckComponents)
                {
                    if (interviewId.IsNotEmpty() && ConfigProvider.CurrentConfiguration.IsSelfSchedulingOffered)
                    {
                        // The interview must appear in the list fetched above. Offline, that list
                        // is empty, so the not-found modal appears even for a valid id.
                        var interview = interviews?.FirstOrDefault(x => x.Id == interviewId);

                        if (interview != null)
                        {
                            await ViewInterview(interviewId);
                        }
                        else
                        {
                            await ModalService.InterviewNotFoundHomeScreenModalAsync();
                        }
                    }
                    else if (assignmentId.IsNotEmpty())
                    {
                        await ViewAssignment(assignments, assignmentId);
                    }
                    else if (jobOfferId.IsNotEmpty())
                    {
                        await ViewOffer(offers, jobOfferId);
                    }
                }

                interviews = null;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                // Runs even after an exception. When nothing was rendered and details are not
                // open, it renders the known assignments with no offers, so the carousel or the
                // empty state is still set up.
                if (!stateUpdated && !isViewingDetails)
                {
                    await OnAssignmentsAndOffersReceived(assignments, Enumerable.Empty<OfferedJob>());
                }
            }
        }
        /// <summary>
        /// Compares the installed version with the latest store version and shows an update alert.
        /// The alert is gated by a counter that must stay below 3 and by the
        /// Has_App_Update_Alert_Shown flag. Only the counter is reset here, and only when the store
        /// version changes.
        /// </summary>
        private async void CheckAppUpdate()
        {
            var storeVersion = await GetStoreAppLatestVersion();

            // A different store version, including the first one ever seen, resets the counter, so
            // a new release can be announced again.
            if (Preferences.Get("Last_Remote_Version", string.Empty) != storeVersion)
            {
                Preferences.Set("Last_Remote_Version", storeVersion);
                Preferences.Set("App_Update_Alert_Shown_Count", 0);
            }
            var appVersion = AppInfo.VersionString;
            if (IsAndroid)
            {
                var idx = appVersion.LastIndexOf('.');

                if (idx != -1)
                {
                    appVersion = appVersion.Substring(0, idx);
                }
            }

            // The empty-string check comes first, so System.Version never parses an empty store
            // version. When the user chooses to update, the store page is opened. The count and
            // the flag are updated whether or not the user accepts.
            if (!string.IsNullOrEmpty(storeVersion) && new System.Version(appVersion) < new System.Version(storeVersion) && Preferences.Get("App_Update_Alert_Shown_Count", 0) < 3 && !Preferences.Get("Has_App_Update_Alert_Shown", false))
            {
                var show = await ModalService.DisplayNewAppUpdateAlertAsync();
                if (show)
                {
                    PlatformTasks.ShowAppInStore();
                }
                Preferences.Set("App_Update_Alert_Shown_Count", Preferences.Get("App_Update_Alert_Shown_Count", 0) + 1);
                Preferences.Set("Has_App_Update_Alert_Shown", true);
            }
        }

        /// <summary>
        /// Shows a confirm modal only when "message" is non-empty and "url" is a well-formed
        /// absolute URI. When "needsSSO" is set, the URL is wrapped by the single sign-on service
        /// before it opens.
        /// </summary>
        private async void OpenWebviewPrompt(INavigationParameters parameters)
        {
            parameters.TryGetValue<string>("url", out var url);
            parameters.TryGetValue<string>("message", out var message);
            parameters.TryGetValue<bool>("needsSSO", out var needsSSO);

            if (message.IsNotEmpty() && Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                var answer = await ModalService.DisplayOpenWebviewModal(message);
                if (answer)
                {
                    if (needsSSO)
                        url = SingleSignOnService.CreateSingleSignOnUrl(url);

                    Browser.OpenUrl(url);
                }
            }
        }

        /// <summary>
        /// Failures are reported through OnApiError and turned into an empty list, so a scheduling
        /// error does not stop assignments and offers from rendering.
        /// </summary>
        private async Task<IEnumerable<Interview>> GetInterviews()
        {
            try
            {
                return await SchedulingRepository.GetInterviews();
            }
            catch (Exception ex)
            {
                OnApiError(ex);
                return EmptyInterviewList;
            }
        }

        /// <summary>
        /// Clearing the tracked job and interview makes the centered card count as newly viewed
        /// when the page is shown again.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            lastTrackedJob = null;
            lastTrackedInterview = null;
            base.OnNavigatedFrom(parameters);
        }
        public ThrottledCommand<JobCardViewModel> OpenJobDetailsCommand { get; set; }
        public ThrottledCommand<InterviewCardViewModel> OpenInterviewDetailsCommand { get; set; }

        public int AssingmentCount
        {
            get => assingmentCount;
        }

        public int MatchedJobCount
        {
            get => matchedJobCount;
        }

        public int OfferCount
        {
            get => offerCount;
        }

        public int PwoCount
        {
            get => pwoCount;
        }

        public bool NeedsOnboarding
        {
            get => needsOnboarding;
        }

        /// <summary>
        /// Shows the handbook and onboarding snackbars when due, reloads the live data, then moves
        /// the map if the home address changed. It is async void: errors go to OnApiError, and
        /// IsBusy is cleared in every case.
        /// </summary>
        public async void RefreshOnResume()
        {
            try
            {
                IsBusy = true;

                if (NeedToDisplayHandBookSnackbar())
                {
                    DisplayHandBookSnackbar();
                }


                if (NeedToDisplayOnBoardingSnackbar())
                {
                    DisplayOnboardingSnackbar();
                }

                await RefreshAssignmentsAndOffers();

                RefreshMap();
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Offers the employee handbook. "Review" downloads and opens it, and "CloseHB" records the
        /// current handbook version. Either choice stops the snackbar until the flag's version
        /// changes.
        /// </summary>
        public void DisplayHandBookSnackbar()
        {
            async Task OpenHandbookAction()
            {
                OpenHandbook();
            }

            async Task CloseHandbookAction()
            {
                CloseHandbook();
            }

            try
            {
                // Shown only while the page on top of the navigation stack is HomePage, so a
                // refresh triggered while another page is showing does not pop it over that page.
                if (Prism.Common.PageUtilities.GetCurrentPage(App.CurrentApp.MainPage) is HomePage homePage)
                {
                    DisplaySnackBar(ResourceHelper.GetString("ReviewEmpHandbook"),
                                    "CloseHB",
                                    CloseHandbookAction,
                                    "Review",
                                    OpenHandbookAction,
                                    false,
                                    false,
                                    ModalTitle.None,
                                    7,
                                    null,
                                    true);
                }
            }
            catch (Exception ex)
            {

                Log.Error(ex);
            }
        }
        /// <summary>
        /// Chooses text and button from two user flags. For example, with no self-scheduling and
        /// the SAS-call flag set, the text key is "InterviewSnackbarNoSelfSchedulingFlaggedForSAS"
        /// and the button is "Call". The action re-checks the user in InterviewSnackbarAction.
        /// </summary>
        private void DisplayInterviewSnackbar()
        {
            (var textId, var buttonTextId) = UserProvider.CurrentUser.IsSelfSchedulingOffered ?
                (UserProvider.CurrentUser.IsFlaggedForSASCall ? "InterviewSnackbarFlaggedForSAS" : "InterviewSnackbar", "Schedule")
                : (UserProvider.CurrentUser.IsFlaggedForSASCall ? "InterviewSnackbarNoSelfSchedulingFlaggedForSAS" : "InterviewSnackbarNoSelfScheduling", "Call");
            DisplaySnackBar(GetString(textId), buttonTextId, InterviewSnackbarAction,
                analyticsTitle: ModalTitle.ScheduleInterview);
        }
        /// <summary>
        /// Returns false only when the handbook has been marked displayed and the stored version is
        /// positive and equal to the flag's version. For example, stored 2 with flag 3 shows it
        /// again, and a stored 0, which is the default when nothing is saved, always shows it.
        /// </summary>
        public bool NeedToDisplayHandBookSnackbar()
        {
            var storedHandbookVersion = Preferences.Get("Emp_HandBook_Version", 0);
            var currentHandbookVersion = OptimizelyFlagInstance.GetVariableValueForInteger("emp_handbook_version", "handbook_version");

            if (Preferences.ContainsKey("Is_EMP_Handbook_Displayed") &&
               storedHandbookVersion > 0 &&
               storedHandbookVersion == currentHandbookVersion)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True for three application statuses. A null user gives null comparisons, which makes the
        /// result false.
        /// </summary>
        public bool NeedToDisplayOnBoardingSnackbar()
        {
            if (UserProvider.CurrentUser?.ApplicationStatus == "Active (Onboarding)"
                    || UserProvider.CurrentUser?.ApplicationStatus == "Active (Application)"
                    || UserProvider.CurrentUser?.ApplicationStatus == "Active (Screening)")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shown only while the search view is closed and HomePage is on top. needsOnboarding is
        /// set only after the snackbar has actually been requested.
        /// </summary>
        public void DisplayOnboardingSnackbar()
        {
            async Task webActionBlock() => OpenWebsite();
            try
            {
                if (SearchView && Prism.Common.PageUtilities.GetCurrentPage(App.CurrentApp.MainPage) is HomePage homePage)
                {
                    DisplaySnackBar(GetString("FinishOnboarding"),
                                    "GoToWeb",
                                    webActionBlock,
                                    priority: 8);
                    needsOnboarding = true;
                }
            }
            catch (Exception ex)
            {

                Log.Error(ex);
            }
        }

        /// <summary>
        /// Re-raises the survey snackbar for the centered card after search closes. As written, it
        /// acts only in demo mode, and only for an assignment that has a survey id and question and
        /// no rating.
        /// </summary>
        public void DisplayAssignmentSnackbar()
        {
            try
            {
                var centreCard = CarouselItems.ElementAtOrDefault(CenteredIndex);

                if (centreCard != null)
                {
                    if (ApplicationStateManager.IsInDemoMode)
                    {
                        var jobCard = centreCard as JobCardViewModel;
                        if (jobCard.Job is AssignedJobSummary assignment)
                        {
                            if (assignment.SurveyId.IsNotEmpty() && assignment.SurveyQuestion.IsNotEmpty())
                            {
                                if (assignment.Rating == null)
                                {
                                    Task ReplyAction() => OnReplySurveyTapped(assignment.SurveyId);

                                    isShowingSurveyAlert = true;

                                    DisplaySnackBar(assignment.SurveyQuestion,
                                                    "Reply",
                                                    ReplyAction,
                                                    priority: 5);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Restores the navigation bar and the search state. If no snackbar is actually showing, it
        /// clears IsDisplayingSnackBar so later snackbars are not blocked. It subscribes to job
        /// updates for as long as the page is visible.
        /// </summary>
        public void OnAppearing()
        {
            SearchView = true;
            EventAggregator.GetEvent<ToggleHomeMainPageNavigationBarEvent>().Publish(true);

            if (SnackbarService.GetCurrentSnackbar() == null)
            {
                IsDisplayingSnackBar = false;
            }

            jobsUpdatedSubscription = EventAggregator.GetEvent<JobsUpdatedEvent>().Subscribe(OnJobsUpdated);
        }

        public void OnDisappearing()
        {
            jobsUpdatedSubscription?.Dispose();
        }

        /// <summary>
        /// After the offer dialog closes, the data is reloaded through the same path used on
        /// resume.
        /// </summary>
        protected override void OnDismissShowOfferDialog()
        {
            base.OnDismissShowOfferDialog();
            RefreshOnResume();
        }

        #region Private Methods

        private void OnJobsUpdated(object args)
        {
            Log.Debug(nameof(OnJobsUpdated));
            RefreshOnResume();
        }

        /// <summary>
        /// Does nothing offline. A null assignments result counts as 0. Interviews are fetched only
        /// when self-scheduling is offered, and the result is rendered through the same path as the
        /// initial load.
        /// </summary>
        private async Task RefreshAssignmentsAndOffers()
        {
            if (ConnectivityService.IsConnected())
            {
                var assignments = await JobRepository.GetLiveAssignments();

                assingmentCount = assignments?.Count() ?? 0;

                var offers = await JobRepository.GetLiveOffers();
                offerCount = offers.CountByJobType(CardType.Offer);
                pwoCount = offers.CountByJobType(CardType.PWO);

                IEnumerable<Interview> interviews;

                if (ConfigProvider.CurrentConfiguration.IsSelfSchedulingOffered)
                {
                    interviews = await GetInterviews();
                }
                else
                {
                    interviews = Enumerable.Empty<Interview>();
                }

                await OnAssignmentsAndOffersReceived(assignments, offers, interviews);
            }
        }

        /// <summary>
        /// Moves the home pin only when latitude or longitude differs by more than 0.001 degrees.
        /// For example, 40.0000 against 40.0015 differs by 0.0015, so the pin moves. The centered
        /// card is saved and re-applied so the focused pin icon survives the new pin list.
        /// </summary>
        private void RefreshMap()
        {
            var homeAddress = UserProvider.CurrentUser?.HomeAddress;
            if (homeAddress != null &&
               (Math.Abs(homeAddress.Lat - HomePosition.Latitude) > 0.001 ||
               Math.Abs(homeAddress.Long - HomePosition.Longitude) > 0.001))
            {
                HomePosition = homeAddress.Position;
                HomePin.Address = homeAddress;

                var centeredCarouselItem = CenteredCarouselItem;
                // Builds a new list, with the updated home pin first and every non-home pin kept,
                // so the map receives a changed reference.
                CustomPins = new List<CustomPin> { HomePin }.Concat(CustomPins.Where(p => !p.IsHome)).ToList();

                CenteredCarouselItem = centeredCarouselItem;

                OnItemCentered(centeredCarouselItem);
            }

            RaisePropertyChanged("PreferredJobRadius");
        }

        /// <summary>
        /// Sets isViewingDetails before navigating. When the page is shown again,
        /// LoadAndNavigateAsync then leaves the current carousel untouched unless a parameter
        /// requests a reload.
        /// </summary>
        private async Task OpenJobDetails(JobCardViewModel jobCard)
        {
            isViewingDetails = true;

            var parameters = new NavigationParameters
            {
                { "job", jobCard },
                { "DemoModeLogin", ApplicationStateManager.IsInDemoMode }
            };

            await NavigationService.SafeNavigateAsync("JobDetailsPage", parameters, true);
            string OaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.INTERVIEW_DETAILS_VIEWED(OaeUserId);
        }

        private async Task OpenInterviewDetails(InterviewCardViewModel interviewCard)
        {
            isViewingDetails = true;

            var parameters = new NavigationParameters
            {
                { "interview", interviewCard }
            };

            await SafeNavigateModalAsync("InterviewDetailsPage", parameters);
        }

        /// <summary>
        /// Used for interview deep links. It passes ShouldRefresh so the details page works from
        /// the id alone rather than from a card.
        /// </summary>
        private async Task OpenInterviewDetails(string interviewId)
        {
            isViewingDetails = true;
            var parameters = new NavigationParameters
            {
                { "interviewId", interviewId },
                { "ShouldRefresh", true }
            };

            await SafeNavigateModalAsync("InterviewDetailsPage", parameters);
        }

        /// <summary>
        /// Clears the flag right away, then schedules a back navigation on the main thread without
        /// waiting for it. The caller continues, and its own navigation may begin before the back
        /// navigation has finished.
        /// </summary>
        private void DismissJobDetails()
        {
            isViewingDetails = false;
            Device.BeginInvokeOnMainThread(async () =>
            {
                await NavigationService.GoBackAsync(null, true, false);
            });
        }

        /// <summary>
        /// Opens a deep-linked offer. A null list, no connectivity, or an unknown id each stop the
        /// flow, with a cleared spinner, an error snackbar or a not-available modal respectively.
        /// Any open details page is dismissed first.
        /// </summary>
        private async Task ViewOffer(IEnumerable<OfferedJob> offers, string jobOfferId)
        {
            try
            {
                Log.Trace(this, jobOfferId);

                if (offers == null)
                {
                    IsBusy = false;
                    return;
                }

                if (isViewingDetails)
                {
                    DismissJobDetails();
                }

                if (!ConnectivityService.IsConnected())
                {
                    DisplaySnackBar(GetString("ApiErrorMessageOthers"), "Ok", priority: 3);
                    return;
                }

                // Offers are matched on JobId, whereas cards and pins are keyed by Id.
                var jobOffer = offers.FirstOrDefault(a => a.JobId.Equals(jobOfferId));

                if (jobOffer == null)
                {
                    IsBusy = false;
                    await ModalService.DisplayPositionNotAvailableAlertAsync();
                    return;
                }

                var jobCard = new JobCardViewModel(jobOffer, true);

                if (IsiOS)
                    await Task.Delay(250);

                IsBusy = false;
                await OpenJobDetails(jobCard);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

        }

        /// <summary>
        /// IsBusy is held while any open details are dismissed, and is cleared in finally. Errors
        /// go to HandleApiError rather than to the logger.
        /// </summary>
        private async Task ViewInterview(string interviewId)
        {
            try
            {
                IsBusy = true;
                Log.Trace(this, interviewId);


                if (isViewingDetails)
                {
                    DismissJobDetails();
                }


                if (IsiOS)
                    await Task.Delay(250);

                await OpenInterviewDetails(interviewId);
            }
            catch (Exception ex)
            {
                HandleApiError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only an active assignment with the exact id is opened. Anything else shows the generic
        /// error snackbar. There is no local try/catch, so exceptions surface in
        /// LoadAndNavigateAsync's catch.
        /// </summary>
        private async Task ViewAssignment(IEnumerable<AssignedJobSummary> assignedJobs, string assignmentId)
        {
            Log.Trace(this, assignmentId);

            if (assignedJobs == null)
            {
                IsBusy = false;
                return;
            }

            if (isViewingDetails)
            {
                DismissJobDetails();
            }

            var assignment = assignedJobs.FirstOrDefault(a => a.AssignmentId.Equals(assignmentId) && a.Active);

            if (assignment == null)
            {
                IsBusy = false;
                DisplaySnackBar(GetString("ApiErrorMessageOthers"), "Ok", priority: 3);
                return;
            }

            var jobCard = new JobCardViewModel(assignment, false, true);

            await OpenJobDetails(jobCard);
        }

        /// <summary>
        /// Opens the survey as a modal. Afterwards it resets IsDisplayingSnackBar if no snackbar
        /// remains, because the survey flow may have replaced one.
        /// </summary>
        private async Task ViewSurvey(string surveyId, string pushMessageId = null)
        {
            Log.Trace(this, surveyId);
            if (isViewingDetails)
            {
                DismissJobDetails();
            }

            var page = "SurveyPage";
            var parameters = new NavigationParameters
            {
                { "surveyId", surveyId },
                { "PushMessageId", pushMessageId }
            };

            await SafeNavigateModalAsync(page, parameters);

            if (SnackbarService.GetCurrentSnackbar() == null)
            {
                IsDisplayingSnackBar = false;
            }
        }

        /// <summary>
        /// Clears IsBusy before navigating, so the spinner is not left running behind the new page.
        /// On iOS it waits 250 ms first.
        /// </summary>
        private async Task SafeNavigateModalAsync(string page, NavigationParameters parameters = null)
        {
            if (IsiOS)
                await Task.Delay(250);

            IsBusy = false;
            await NavigationService.SafeNavigateAsync(page, parameters, true);
        }

        /// <summary>
        /// When there are no assignments, offers or interviews, it switches to recommended jobs
        /// with a zoom cap. Otherwise it builds cards and pins: home first, then interviews, offers
        /// and assignments. OnFinishedLoadingJobs runs in finally, so visibility and IsBusy are
        /// settled even when an exception propagates.
        /// </summary>
        private async Task OnAssignmentsAndOffersReceived(IEnumerable<AssignedJobSummary> assignments, IEnumerable<OfferedJob> offers, IEnumerable<Interview> interviews = null)
        {
            try
            {
                var customPins = new List<CustomPin> { HomePin };

                if (!(assignments?.Any() ?? false) && !(offers?.Any() ?? false) && !(interviews?.Any() ?? false))
                {
                    var recommendedJobs = await JobRepository.GetRecommendedJobsByDistance();
                    DisplayAddressBubble = false;
                    MaxZoom = 25;
                    OnRecommendedJobsReceived(recommendedJobs);
                }
                else
                {
                    // Offers come before assignments in the input. PopulateCarouselItems then
                    // sorts the jobs with JobComparer, so the order here matters only for change
                    // detection.
                    var jobs = (offers ?? EmptyJobsList).Concat(assignments ?? EmptyJobsList);

                    var jobsPopulated = PopulateCarouselItems(jobs, interviews ?? EmptyInterviewList);
                    // False means the inputs matched the previous run. The existing cards, pins
                    // and centered item are then kept as they are.
                    if (jobsPopulated)
                    {
                        CenteredCarouselItem = CarouselItems.FirstOrDefault();

                        customPins.AddRange(GetCustomPins(interviews, PinIcon.InterviewFocused));
                        customPins.AddRange(GetCustomPins(offers, PinIcon.OfferFocused));
                        customPins.AddRange(GetCustomPins(assignments, PinIcon.AssignedFocused));

                        DisplayAddressBubble = true;
                        MaxZoom = null;

                        CustomPins = customPins;
                    }
                }
            }
            finally
            {
                OnFinishedLoadingJobs();
            }
        }

        /// <summary>
        /// Recommended cards are forced to CardType.Recommended whatever type each job reports. The
        /// applied mark uses the "AppliedJobId" parameter and is applied even when the card list
        /// was unchanged. matchedJobCount changes only when the list is rebuilt.
        /// </summary>
        private void OnRecommendedJobsReceived(IEnumerable<RecommendedJob> recommendedJobs)
        {
            if (recommendedJobs != null && recommendedJobs.Any())
            {
                CustomPins = new List<CustomPin> { HomePin }.Concat(GetCustomPins(recommendedJobs, PinIcon.MatchedFocused)).ToList();
                var populationResult = PopulateCarouselItems(recommendedJobs, EmptyInterviewList, CardType.Recommended);
                var appliedCard = CarouselItems.FirstOrDefault(x => x.Id == appliedJobId) as JobCardViewModel;
                if (appliedCard != null)
                {
                    appliedCard.Applied = true;
                }

                if (populationResult)
                {
                    matchedJobCount = recommendedJobs?.Count() ?? 0;

                    CenteredCarouselItem = CarouselItems.FirstOrDefault();
                }
            }
            else
            {
                // With nothing recommended, the map shows only the home pin. The empty lists clear
                // the carousel unless the previous inputs were empty too.
                CustomPins = new List<CustomPin> { HomePin };
                MapPosition = HomePosition;

                PopulateCarouselItems(EmptyJobsList, EmptyInterviewList);
            }
        }

        /// <summary>
        /// Decides between carousel and empty state from CarouselItems and clears IsBusy. The empty
        /// branch restores the home pin and centers the map on home if no home pin is present.
        /// </summary>
        private void OnFinishedLoadingJobs()
        {
            // Default to first
            if (CarouselItems.Any())
            {
                ShowCarousel = true;
                ShowEmptyState = false;

                // Fires once after one second, because the callback returns false. It re-centers
                // the card that has the same id as the current centered item, or the first card,
                // which refreshes the pin icons and the map once the carousel has laid out.
                Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                {
                    var centeredCarouselItem = CarouselItems.FirstOrDefault(p => p.Id == CenteredCarouselItem?.Id) ?? CarouselItems.FirstOrDefault();
                    OnItemCentered(centeredCarouselItem);
                    return false;
                });
            }
            else
            {
                ShowCarousel = false;
                ShowEmptyState = true;

                if (!CustomPins.Any(pin => pin.IsHome))
                {
                    CustomPins = new List<CustomPin> { HomePin };
                    MapPosition = HomePosition;
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// Loads the stored review state, applies the pending dismissed/accepted or initial-toast
        /// event, saves it, and then either shows the toast again or, after an accepted offer,
        /// decides whether a new prompt is due. A missing state starts as a fresh
        /// ReviewPromptStatus.
        /// </summary>
        private async Task CheckPendingReviewRequest(bool userAcceptedOffer)
        {
            var reviewStatus = await EventsRepository.GetEventData<ReviewPromptStatus>(AppEvents.ImprovedReviewToast);

            if (reviewStatus == null)
            {
                reviewStatus = new ReviewPromptStatus();
            }

            this.latestReviewStatus = reviewStatus;

            var shouldDisplayReviewToast = await EventsRepository.HasHappened(AppEvents.DisplayingInitialReviewToast);

            // A recorded response closes out the current toast. Both dates become today, the count
            // goes up by one, the toast stops repeating, and both events are unregistered so they
            // are applied only once.
            if (await EventsRepository.HasHappened(AppEvents.ReviewRequestDismissedOrAccepted))
            {
                reviewStatus.LastPresentedDate = DateTime.Today;
                reviewStatus.LastReviewedDate = DateTime.Today;
                reviewStatus.TimesPresented++;
                reviewStatus.KeepDisplayingToast = false;

                EventsRepository.UnregisterHappened(AppEvents.ReviewRequestDismissedOrAccepted);
                EventsRepository.UnregisterHappened(AppEvents.DisplayingInitialReviewToast);
            }
            else if (shouldDisplayReviewToast)
            {
                // The initial toast starts a new yearly cycle with a zero count and keeps the
                // toast showing until the user responds.
                reviewStatus.YearStartDate = DateTime.Today;
                reviewStatus.TimesPresented = 0;
                reviewStatus.KeepDisplayingToast = true;

                EventsRepository.UnregisterHappened(AppEvents.DisplayingInitialReviewToast);
            }

            // Saved before any prompt is shown, so the changes above persist even if no toast
            // appears.
            await EventsRepository.RegisterHappenedWithData(AppEvents.ImprovedReviewToast, reviewStatus);

            if (reviewStatus.KeepDisplayingToast)
            {
                DisplayReviewToast();
            }
            else
            {
                if (userAcceptedOffer == true)
                {
                    // A null start date counts as today, giving 0 days. The null check below still
                    // resets it, so the first accepted offer always opens a cycle.
                    var daysSinceYearStart = (DateTime.Today - (reviewStatus.YearStartDate ?? DateTime.Today)).TotalDays;

                    if (reviewStatus.YearStartDate == null || daysSinceYearStart > REVIEW_PROMPT_YEAR_CYCLE)
                    {
                        reviewStatus.YearStartDate = DateTime.Today;
                        reviewStatus.TimesPresented = 0;
                    }

                    var daysSinceLastPrompt = (DateTime.Today - (reviewStatus.LastPresentedDate ?? DateTime.Today)).TotalDays;
                    var DaysSinceLastReview = (DateTime.Today - (reviewStatus.LastReviewedDate ?? DateTime.Today)).TotalDays;

                    // For example, 1 prompt this cycle, the last one 70 days ago and the last
                    // review 400 days ago passes every test. A review 200 days ago blocks the
                    // prompt until more than 364 days have passed.
                    if ((
                            reviewStatus.TimesPresented < 3 &&
                            (reviewStatus.LastPresentedDate == null || daysSinceLastPrompt >= REVIEW_PROMPT_QUARTER_CYCLE) &&
                            (reviewStatus.LastReviewedDate == null || DaysSinceLastReview > REVIEW_PROMPT_YEAR_CYCLE)
                        )
                        && userAcceptedOffer == true
                        )
                    {
                        IsBusy = false;
                        await PromptForReviewIfAllowed();
                    }
                }
            }
        }


        /// <summary>
        /// Does nothing in demo mode. When the platform runs the regular review flow, the toast is
        /// re-armed, saved and shown. Otherwise the platform's own review request is made directly.
        /// </summary>
        private async Task PromptForReviewIfAllowed()
        {
            if (!ApplicationStateManager.IsInDemoMode)
            {
                if (PlatformTasks.ShouldRunRegularReviewFlow())
                {
                    if (latestReviewStatus != null)
                    {
                        latestReviewStatus.KeepDisplayingToast = true;

                        await EventsRepository.RegisterHappenedWithData(AppEvents.ImprovedReviewToast, latestReviewStatus);

                        DisplayReviewToast();
                    }
                }
                else
                {
                    PlatformTasks.RequestReview();
                }
            }
        }

        private void DisplayReviewToast()
        {
            DisplaySnackBar(GetFormattedString("EnjoyingPromptMessageFormat", Brand.Name), "Yes", OnPositiveToastReviewResponse, "NotReally", OnNegativeToastReviewResponse, analyticsTitle: ModalTitle.EnjoyingTheApp, priority: 6);
        }

        /// <summary>
        /// Counts the presentation, stops the toast and records the date before asking a follow-up.
        /// If the user agrees, it also records a review date, requests a store review and reports
        /// the store URL. Errors in that inner step go to OnApiError; anything else is logged.
        /// </summary>
        private async Task OnPositiveToastReviewResponse()
        {
            try
            {
                latestReviewStatus.TimesPresented++;
                latestReviewStatus.KeepDisplayingToast = false;
                latestReviewStatus.LastPresentedDate = DateTime.Today;

                await EventsRepository.RegisterHappenedWithData(AppEvents.ImprovedReviewToast, latestReviewStatus);

                var followUp = await ModalService.DisplayPositiveReviewFollowUpAlert();
                if (followUp)
                {
                    try
                    {
                        latestReviewStatus.LastReviewedDate = DateTime.Today;

                        await EventsRepository.RegisterHappenedWithData(AppEvents.ImprovedReviewToast, latestReviewStatus);

                        PlatformTasks.RequestReview();
                        string OaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                        SegmentAnalytics.TrackOpenExternalWebview(OaeUserId, Brand.StoreConfig.BrowserUrl, Page);
                    }
                    catch (Exception ex)
                    {
                        OnApiError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Records the presentation the same way as the positive path. An accepted follow-up opens
        /// a feedback email and reports it; errors in that step go to OnApiError.
        /// </summary>
        private async Task OnNegativeToastReviewResponse()
        {
            latestReviewStatus.TimesPresented++;
            latestReviewStatus.KeepDisplayingToast = false;
            latestReviewStatus.LastPresentedDate = DateTime.Today;

            await EventsRepository.RegisterHappenedWithData(AppEvents.ImprovedReviewToast, latestReviewStatus);

            var followUp = await ModalService.DisplayNegativeReviewFollowUpAlert();
            if (followUp)
            {
                try
                {
                    string OaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                    SegmentAnalytics.TrackInitiatedEmail(OaeUserId, "Home", "App Feedback", "Home");
                    SendEmailTask.InitiateFeedbackEmail();
                }
                catch (Exception ex)
                {
                    OnApiError(ex);
                }
            }
        }
        private void SendViewHomeAnalytics()
        {
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Home");
        }

        /// <summary>
        /// Maps the brand name to a search bar color. Any name not listed falls back to the same
        /// color as the default case.
        /// </summary>
        private void SetSearchBarColor()
        {
            switch (Brand.Name)
            {
                case "Northbay":
                    SearchBarColor = Colors.DodgersBlue;
                    break;
                case "RendaDex":
                    SearchBarColor = Colors.LightPurple;
                    break;
                case "Dortanor":
                    SearchBarColor = Colors.PrussianBlue;
                    break;
                case "BrameLix":
                    SearchBarColor = Colors.PrussianBlue;
                    break;
                case "PelvoNex":
                    SearchBarColor = Colors.FrenchBlue;
                    break;
                case "Crestline":
                    SearchBarColor = Colors.BottleGreen;
                    break;
                case "IxroBex":
                    SearchBarColor = Colors.RedLeatherRed;
                    break;
                default:
                    SearchBarColor = Colors.PrussianBlue;
                    break;
            }
        }
        /// <summary>
        /// Pins start with the unfocused icon. OnItemCentered later switches only the centered
        /// card's pin to the focused icon. Null or empty input gives an empty list.
        /// </summary>
        private List<CustomPin> GetCustomPins(IEnumerable<Job> jobs, PinIcon icon)
        {
            if (jobs == null || jobs.None())
            {
                return Enumerable.Empty<CustomPin>().ToList();
            }

            return jobs.Select((j, index) => new CustomPin
            {
                Id = j.Id,
                Number = j.Number,
                Address = j.Address,
                Title = j.Company,
                JobTitle = j.JobTitle,
                JobCompany = j.Company,
                Icon = icon.GetUnfocusedIcon()
            }).ToList();
        }

        private List<CustomPin> GetCustomPins(IEnumerable<Interview> interviews, PinIcon icon)
        {
            if (interviews == null || interviews.None())
            {
                return Enumerable.Empty<CustomPin>().ToList();
            }

            // The pin title joins the current brand name with the localized "Interview" or
            // "PhoneInterview", depending on the interview method. InterviewId and SisterBrand are
            // filled only for interview pins.
            return interviews.Select((i, index) => new CustomPin
            {
                Id = i.Id,
                Address = i.InterviewAddress,
                Title = $"{App.CurrentApp.Brand.Name} {(i.InterviewMethod == InterviewMethod.InPerson ? GetString("Interview") : GetString("PhoneInterview"))}",
                Icon = icon.GetUnfocusedIcon(),
                JobTitle = i.Title,
                InterviewId = i.Id,
                SisterBrand = i.Brand
            }).ToList();
        }

        /// <summary>
        /// Rebuilds the carousel from interviews followed by the sorted jobs, and returns false
        /// without touching anything when both inputs equal the previous ones. Equality comes from
        /// SequenceEqual, which uses the elements' default Equals.
        /// </summary>
        private bool PopulateCarouselItems(IEnumerable<Job> jobs, IEnumerable<Interview> interviews, CardType? jobType = null)
        {
            // Both checks must pass for the early return. A first run, or a null previous
            // interview list, always rebuilds.
            if (previousJobList != null && Enumerable.SequenceEqual(previousJobList, jobs))
            {
                if (previousInterviews != null && previousInterviews.SequenceEqual(interviews))
                {
                    return false;
                }
            }

            // Stored before sorting, so the next comparison uses the caller's order, not the
            // sorted one.
            previousJobList = jobs;
            previousInterviews = interviews;

            CarouselItems.Clear();
            ListViewItems.Clear();

            // Counted before sorting. Each job card receives its position and this total.
            var count = jobs.Count();

            // Sort the remaining
            jobs = jobs.OrderBy(j => j, new JobComparer());

            var i = 0;

            if (interviews != null)
            {
                // Interview cards come first, so the first card, which is centered by default, is
                // an interview whenever one exists.
                CarouselItems.AddRange(interviews?.Select(interview => new InterviewCardViewModel(interview, ApplicationStateManager) { OpenInterviewDetailsCommand = OpenInterviewDetailsCommand }));

            }

            // i++ runs while AddRange enumerates the Select, giving sorted positions 0, 1, 2 and
            // so on. jobType overrides each job's own card type when it is given.
            CarouselItems.AddRange(jobs.Select(job => new JobCardViewModel(job, jobType ?? job.GetCardType(), i++, count, true) { OpenJobDetailsCommand = OpenJobDetailsCommand }));

            // Shares the carousel instance. The next run's ListViewItems.Clear() therefore clears
            // the same collection as CarouselItems.Clear().
            ListViewItems = CarouselItems;

            return true;
        }

        /// <summary>
        /// Focuses the card's pin, moves the map to the card, selects its pin id and sets the
        /// address bubble, then runs the survey check and the analytics for the card type. A null
        /// card does nothing, and any exception is logged rather than thrown.
        /// </summary>
        private void OnItemCentered(CardViewModel card)
        {
            try
            {
                if (card == null)
                {
                    return;
                }

                foreach (var pin in CustomPins.Where(p => !p.IsHome))
                {
                    // Matched by id. All other non-home pins are set back to the unfocused icon,
                    // so at most one job pin looks focused.
                    pin.Icon = pin.Id.Equals(card.Id) ? pin.Icon.GetFocusedIcon() : pin.Icon.GetUnfocusedIcon();
                }

                MapPosition = card.Position;

                SelectedPinId = card.Id;

                HideAddressBubble = false;

                // The bubble is hidden for recommended cards and, in TrackInterviewCardViewed, for
                // phone interviews. Every other card shows it.
                if (card.Type != CardType.Interview)
                {
                    if (card.Type == CardType.Recommended)
                    {
                        HideAddressBubble = true;
                    }
                    // Must run before TrackJobCardViewed. That method records the job as last
                    // tracked, which would make CheckPendingSurvey return early for assigned,
                    // offer and PWO cards if the order were reversed.
                    CheckPendingSurvey(card as JobCardViewModel);
                    TrackJobCardViewed(card as JobCardViewModel);
                }
                else
                {
                    TrackInterviewCardViewed(card as InterviewCardViewModel);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Records the interview. A phone interview has no place to show, so its address bubble is
        /// hidden.
        /// </summary>
        private void TrackInterviewCardViewed(InterviewCardViewModel interviewCard)
        {
            if (interviewCard.Interview != lastTrackedInterview)
            {
                lastTrackedInterview = interviewCard.Interview;
            }
            if (interviewCard?.Interview?.InterviewMethod == InterviewMethod.Phone)
            {
                HideAddressBubble = true;
            }
        }


        /// <summary>
        /// Skips the job last reported to analytics. When a different job is centered, it dismisses
        /// any survey snackbar raised earlier, then raises one for an unrated assignment that has
        /// both a survey id and a question.
        /// </summary>
        private void CheckPendingSurvey(JobCardViewModel jobCard)
        {
            if (jobCard.Job.Equals(lastTrackedJob))
            {
                return;
            }
            if (isShowingSurveyAlert)
            {
                isShowingSurveyAlert = false;
                SnackbarService.DismissSnackbar();
                IsDisplayingSnackBar = false;
            }

            if (jobCard.Job is AssignedJobSummary assignment)
            {
                if (assignment.SurveyId.IsNotEmpty() && assignment.SurveyQuestion.IsNotEmpty())
                {
                    if (assignment.Rating == null)
                    {
                        isShowingSurveyAlert = true;
                        var OaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                        SegmentAnalytics.TrackSatisfactionSurveyToastAlert(OaeUserId, assignment.SurveyQuestion, assignment.SurveyId);
                        Task ReplyAction() => OnReplySurveyTapped(assignment.SurveyId);

                        DisplaySnackBar(assignment.SurveyQuestion, "Reply", ReplyAction, priority: 5);
                    }
                }
            }
        }

        /// <summary>
        /// Assigned and offer cards are reported once per change of job. PWO cards are reported
        /// every time they are centered. Recommended and other types are not reported and do not
        /// update lastTrackedJob.
        /// </summary>
        private void TrackJobCardViewed(JobCardViewModel viewedJobCard)
        {
            if (viewedJobCard.Type == CardType.Assigned || viewedJobCard.Type == CardType.Offer)
            {
                if (!viewedJobCard.Job.Equals(lastTrackedJob))
                {
                    lastTrackedJob = viewedJobCard.Job;
                    var OaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                    SegmentAnalytics.TrackJobCardViewed(OaeUserId, viewedJobCard);
                }
            }
            if (viewedJobCard.Type == CardType.PWO)
            {
                lastTrackedJob = viewedJobCard.Job;
                var OaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.TrackPWOCardViewed(OaeUserId, viewedJobCard);
            }
        }

        /// <summary>
        /// Reports the reply tap before opening the survey.
        /// </summary>
        private async Task OnReplySurveyTapped(string surveyId)
        {
            var OaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.MATCH_JOB_DESCRIPTION_REPLIED(OaeUserId);
            await ViewSurvey(surveyId);
        }

        /// <summary>
        /// The home pin only recenters the map. A job pin that is not already centered finds the
        /// card with the same position and id, centers it through CenteredIndex, and reports the
        /// pin tap even when no card matches.
        /// </summary>
        private void OnPinTapped(CustomPin jobPin)
        {
            if (jobPin.IsHome)
            {
                MapPosition = jobPin.Address.Position;
                return;
            }

            if (jobPin.Id != CenteredCarouselItem?.Id)
            {
                Log.Trace(this, jobPin.Id);

                var selectedCardWithIndex = CarouselItems
                                            .Select((c, i) => new { Index = i, Card = c })
                                            .FirstOrDefault(p => p.Card.Position == jobPin.Pin.Position &&
                                                                 p.Card.Id == jobPin.Id);

                if (selectedCardWithIndex != null)
                {
                    CenteredIndex = selectedCardWithIndex.Index;
                    CenteredCarouselItem = selectedCardWithIndex.Card;


                    OnItemCentered(selectedCardWithIndex.Card);
                }
                var OaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.MAP_INTERVIEW_OPENED(OaeUserId, jobPin.BranchId);
            }
        }

        /// <summary>
        /// Re-checks the user when tapped, because the state may have changed since the snackbar
        /// appeared. It opens self-scheduling, calls the brand, or explains that no interview is
        /// needed.
        /// </summary>
        private async Task InterviewSnackbarAction()
        {
            Log.Trace(this);

            try
            {
                if (UserProvider.CurrentUser?.NeedsInterview == true)
                {
                    if (UserProvider.CurrentUser.IsSelfSchedulingOffered)
                    {
                        await SafeNavigateModalAsync("Navigation/SelfSchedulingPage");
                    }
                    else
                    {
                        CallBrand();
                    }
                }
                else
                {
                    await ModalService.DisplayNoInterviewNecessaryModalAsync();
                }
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
        }

        /// <summary>
        /// Marks the handbook as displayed and stores the flag's current version.
        /// NeedToDisplayHandBookSnackbar then returns false until that version changes.
        /// </summary>
        private void CloseHandbook()
        {
            var currentHandbookVersion = OptimizelyFlagInstance.GetVariableValueForInteger("emp_handbook_version", "handbook_version");
            var OaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
            SegmentAnalytics.EMPLOYEE_HANDBOOK_SNACKBAR_CLOSED(OaeUserId);
            Preferences.Set("Is_EMP_Handbook_Displayed", true);
            Preferences.Set("Emp_HandBook_Version", currentHandbookVersion);
            IsDisplayingSnackBar = false;
        }

        /// <summary>
        /// The handbook is marked displayed, with its version stored, only after the PDF has been
        /// downloaded and opened. A failed download therefore leaves the snackbar due. Errors go to
        /// OnApiError.
        /// </summary>
        private async Task OpenHandbook()
        {
            Log.Trace(this);

            try
            {
                IsBusy = true;
                IsDisplayingSnackBar = false;

                var filePath = await DownloadHandBookAsync();

                if (filePath != null)
                {
                    await Launcher.OpenAsync(new OpenFileRequest
                    {
                        File = new ReadOnlyFile(filePath, "application/pdf")
                    });
                    var OaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                    SegmentAnalytics.EMPLOYEE_HANDBOOK_VIWED(OaeUserId);
                    Preferences.Set("Is_EMP_Handbook_Displayed", true);

                    int currentHandbookVersion = OptimizelyFlagInstance.GetVariableValueForInteger("emp_handbook_version", "handbook_version");

                    Preferences.Set("Emp_HandBook_Version", currentHandbookVersion);
                }
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Downloads to a fixed file in app data and overwrites any earlier copy. Download errors
        /// propagate to the caller. Write errors are reported and give null.
        /// </summary>
        private async Task<string> DownloadHandBookAsync()
        {
            var filePath = Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "EmployeeHandbook.pdf");
            var client = new HttpClient();
            var storageConfig = App.CurrentApp.Resolve<ISecureStorageUrlProvider>();

            client.DefaultRequestHeaders.Add("x-api-key", storageConfig.SecureStorageHeaderKey);
            // The request URL is the storage base URL followed directly by the file id, and it
            // carries the key header added above.
            var response = await client.GetByteArrayAsync(storageConfig.SecureStorageUrl + storageConfig.FileID);
            try
            {
                File.WriteAllBytes(filePath, response);
                return filePath;
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns the latest store version as a string, or an empty string when no version is
        /// found or any error occurs. Android reads a page through AppVersionService. Other
        /// platforms query the public App Store lookup by bundle id.
        /// </summary>
        private async Task<string> GetStoreAppLatestVersion()
        {
            var remoteVersion = string.Empty;
            try
            {
                if (IsAndroid)
                {
                    var htmlAppVersion = await AppVersionService.UserInitiated.GetAppVersion(AppInfo.PackageName);
                    // Finds a quoted version such as "\"2.4.1"; the brackets and the quote are
                    // then stripped, giving "2.4.1". Only the first match is used.
                    var rgvr = new Regex(@"\""\d+\.\d+\.\d", RegexOptions.Compiled);
                    var mc = rgvr.Matches(htmlAppVersion);

                    remoteVersion = mc.Count > 0 ? mc[0].Value.Replace("[", "").Replace("]", "").Replace("\"", "") : string.Empty;
                    return remoteVersion;
                }

                var client = new HttpClient();

                var json = await client.GetStringAsync(new Uri($"http://itunes.apple.com/lookup?bundleId={AppInfo.PackageName}"));

                var storeAppIOS = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);

                // For a body like {"resultCount":1,"results":[{"version":"2.4.0"}]}, resultCount 1
                // passes, the first result is parsed and "2.4.0" is returned. A resultCount of 0
                // falls through to the empty string.
                if (storeAppIOS != null)
                {
                    //resultCount determines whether a match has been found in the App Store.
                    if (storeAppIOS.Count >= 1 && storeAppIOS["resultCount"] != null && Convert.ToInt32(storeAppIOS["resultCount"].ToString()) > 0)
                    {
                        var results = JsonConvert.DeserializeObject<List<object>>(storeAppIOS["results"].ToString());

                        if (results != null && results.Count > 0)
                        {
                            var attributes = JsonConvert.DeserializeObject<Dictionary<string, object>>(results[0].ToString());

                            remoteVersion = attributes.ContainsKey("version") ? attributes["version"].ToString() : string.Empty;

                            return remoteVersion;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return remoteVersion;
        }

        /// <summary>
        /// Opens the brand's dashboard through a single sign-on URL in the system browser, and
        /// reports the opened URL.
        /// </summary>
        private void OpenWebsite()
        {
            Log.Trace(this);

            try
            {
                var url = ConfigProvider.GetBrandAbsoluteUrl("/Dashboard");

                var ssoUrl = SingleSignOnService.CreateSingleSignOnUrl(url);

                Browser.OpenUrlInBrowser(ssoUrl);
                string OaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                SegmentAnalytics.TrackOpenExternalWebview(OaeUserId, ssoUrl, Page);
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
        }

        /// <summary>
        /// Dismisses any snackbar, hides the navigation bar and opens search. It then fills
        /// SearchText with the postal code of the last known location. Every location or geocoding
        /// failure is logged, and SearchText is left as it was.
        /// </summary>
        private async Task OpenJobSearchPage()
        {
            if (SnackbarService.GetCurrentSnackbar() != null)
            {
                SnackbarService.DismissSnackbar();
                IsDisplayingSnackBar = false;
            }
            SearchView = false;
            EventAggregator.GetEvent<ToggleHomeMainPageNavigationBarEvent>().Publish(false);

            try
            {
                var request = await Geolocation.GetLastKnownLocationAsync();

                if (request != null)
                {
                    Console.WriteLine($"Latitude: {request.Latitude}, Longitude: {request.Longitude}, Altitude: {request.Altitude}");
                    var placemark = await Geocoding.GetPlacemarksAsync(request.Latitude, request.Longitude);

                    var firstPlacemark = placemark?.FirstOrDefault();

                    if (firstPlacemark != null)
                    {
                        SearchText = firstPlacemark.PostalCode;
                    }
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                Log.Error(fnsEx);
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
                Log.Error(fneEx);
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                Log.Error(pEx);
            }
            catch (Exception ex)
            {
                // Unable to get location
                Log.Error(ex);
            }
        }

        private async Task OpenNotificationsPage()
        {
            await NavigationService.SafeNavigateAsync("NotificationsPage");
            string OaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.NOTIFICATIONS_OPENED(OaeUserId);
        }

        private void OpenMapView()
        {
            ShowMapView = true;
        }

        private void OpenListView()
        {
            ShowMapView = false;
        }

        private void ClearText()
        {
            SearchText = string.Empty;
        }

        /// <summary>
        /// Reverses OpenJobSearchPage. Because opening search dismissed the snackbars, the
        /// onboarding and survey snackbars are offered again here.
        /// </summary>
        private void CloseSearch()
        {
            SearchView = true;
            EventAggregator.GetEvent<ToggleHomeMainPageNavigationBarEvent>().Publish(true);
            if (NeedToDisplayOnBoardingSnackbar())
            {
                DisplayOnboardingSnackbar();
            }

            DisplayAssignmentSnackbar();
        }

        private async void ShowFilter()
        {
            await NavigationService.SafeNavigateAsync("JobSearchPage", null, true);
        }

        /// <summary>
        /// The number dialed is the configured SAS number, or the user's branch number when that is
        /// empty. The value logged and passed to TrackOutboundCall is what phoneNumber holds, which
        /// is the brand name. Errors are logged.
        /// </summary>
        private void CallBrand()
        {
            var phoneNumber = App.CurrentApp.Brand.Name;

            Log.Trace(this, phoneNumber);

            try
            {
                string OaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                SegmentAnalytics.TrackCallContact(OaeUserId, "Home", CallContactCTA.Button, ContactType.SAS);
                ActivityRepository.TrackOutboundCall(phoneNumber);

                var config = ConfigProvider.CurrentConfiguration;
                var user = UserProvider.CurrentUser;

                var sasPhone = config.SasPhoneNumber.IsNotEmpty() ? config.SasPhoneNumber : user.BranchPhoneNumber;

                    PhoneCallTask.MakePhoneCall(sasPhone);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// When the logged-in notification dialog should be shown, registers the event and adds its
        /// message, title and type to the navigation parameters for the base class to read.
        /// </summary>
        private async Task AddNotificationParameters(INavigationParameters parameters)
        {
            if (await ShouldShowNotificationsDialogAsync(AppEvents.UserLoggedIn))
            {
                EventsRepository.RegisterHappened(AppEvents.UserLoggedIn);
                var notificationDialogMessage = GetFormattedString("NotificationsDialogMessageHomeFormat", App.BrandName);
                parameters.Add("NotificationDialogMessage", notificationDialogMessage);
                var notificationDialogTitle = GetString("NotificationsDialogTitleHome");
                parameters.Add("NotificationDialogTitle", notificationDialogTitle);
                parameters.Add("NotificationDialogType", ModalTitle.NotificationSoftAskJobOffer);
            }
        }

        /// <summary>
        /// The home pin uses the fixed Id "Home" and the home icon. RefreshMap keeps it first in
        /// CustomPins.
        /// </summary>
        private CustomPin CreateHomePin(Address homeAddress)
        {
            return new CustomPin
            {
                Id = "Home",
                Address = homeAddress,
                JobTitle = GetString("Home"),
                Icon = PinIcon.Home
            };
        }

        /// <summary>
        /// Marks the carousel card with the same id as applied. Nothing happens when no card
        /// matches or the match is not a job card.
        /// </summary>
        private void OnAppliedToJob(string id)
        {
            var appliedCard = CarouselItems.FirstOrDefault(x => x.Id == id) as JobCardViewModel;
            if (appliedCard != null)
            {
                appliedCard.Applied = true;
            }
        }

        #region SolviTro

        /// <summary>
        /// Loads the banner page only when the shared instance's showBanner flag is set.
        /// </summary>
        private async void SolviTroContentViewer_OTUI_DataIsReady(object sender, EventArgs e)
        {
            if (SolviTro.CMPSDK.sharedInstance.showBanner)
            {
                SolviTroContentViewer.LoadBanner("banner.html");
            }
            await Task.CompletedTask;
        }

        /// <summary>
        /// Backing field for CenteredIndex.
        /// </summary>
        private int centeredIndex;

        /// <summary>
        /// Slides the frame down by its own height, out of view, over 600 ms.
        /// </summary>
        private async void SolviTroContentViewer_OTUI_OnClose(object sender, EventArgs e)
        {
            await SolviTroContentFrame.TranslateTo(0, SolviTroContentFrame.Height, 600, Easing.BounceOut);
        }

        /// <summary>
        /// Maps the banner's layout height to a fraction of the parent before sliding the frame in.
        /// For example, "one_half" gives 0.5. Any unlisted value keeps the full height.
        /// </summary>
        private async void SolviTroContentViewer_OTUI_OnShowingBanner(object sender, EventArgs e)
        {
            var height = bannerFullSize;
            if (SolviTroContentViewer.bannerData_layoutHeight == "full")
            {
                height = bannerFullSize;
            }
            else if (SolviTroContentViewer.bannerData_layoutHeight == "one_half")
            {
                height = bannerHalfSize;
            }
            else if (SolviTroContentViewer.bannerData_layoutHeight == "two_third")
            {
                height = bannerTwoThirdsSize;
            }
            else if (SolviTroContentViewer.bannerData_layoutHeight == "one_third")
            {
                height = bannerOneThirdSize;
            }

            SolviTroContentFrameHeightPercentage = height;
            await SolviTroContentFrame.TranslateTo(0, 0, 800, Easing.SpringOut);
        }

        /// <summary>
        /// Other screens always use the full height.
        /// </summary>
        private async void SolviTroContentViewer_OTUI_OnShowingOther(object sender, EventArgs e)
        {

            SolviTroContentFrameHeightPercentage = otherScreensFullSize;
            await SolviTroContentFrame.TranslateTo(0, 0);
        }

        private async void SolviTroContentViewer_OTUI_ClickedOnURL(object sender, EventArgs e)
        {
            // Expects the event arguments to be WebNavigatingEventArgs, and opens their URL in the
            // system-preferred browser.
            await Xamarin.Essentials.Browser.OpenAsync(((e as WebNavigatingEventArgs).Url), BrowserLaunchMode.SystemPreferred);
        }

        #endregion

        #endregion
    }
}
