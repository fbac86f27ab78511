/*
 * Drives a job details page for several kinds of job card: recommended matches, assignments,
 * offers, work-opportunity (PWO) offers and past jobs. OnNavigatedTo reads the navigation
 * parameters and picks a repository call by card type. A matching load handler sets the colours,
 * pin icon and footer buttons, then calls OnJobLoaded, which fills the shared fields and ends the
 * loading state. Load failures go to error handlers that show a modal and navigate back. Flags
 * recorded on the page (card type, just applied, accepted offer) are read when leaving, to add
 * parameters for the previous page and to choose at most one notification prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.Utils;
using LanveDor.ViewModels;
using Plugin.Settings.Abstractions;
using Prism.Commands;
using Prism.Navigation;
using Refit;
using Rg.Plugins.Popup.Services;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace LanveDor
{
    /// <summary>
    /// Implements IBackButtonAware, so HandleBackButton receives the hardware back press. That
    /// method always returns true, so the view model decides every time whether to stay or go back.
    /// </summary>
    public class JobDetailsPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
    {
        /// <summary>
        /// Both zoom constants are only written to MaxMapZoom in OnNavigatedTo. Assigned, offer,
        /// PWO and past cards get the smaller one. Recommended cards get the larger, public one.
        /// </summary>
        private const double ASSIGNED_JOB_ZOOM_MILES = 2;
        public const double MATCHED_JOB_ZOOM_MILES = 25;
        /// <summary>
        /// Copied from the loaded assignment and read by CanCallOff. While it is not later than
        /// DateTimeExtensions.MIN_DATE, calling off is always allowed.
        /// </summary>
        private DateTime lastCallOffDate;
        private Position mapPosition;
        private string matchNumber;
        private string postedTime;
        private string accessibilityPostedTime;
        private string jobTitle;
        private string crossBrandDescription;
        private string crossBrandLogoUrl;
        private bool isCrossBrandAssignment;
        private string jobDescription;
        private string jobDescriptionTitle;
        private bool isJobDescriptionVisible;
        private string distanceFromHome;
        private string jobSubTitle;
        private string typeDescription;
        private string hourRate;
        private string jobRequirements;
        private string[] essentialFunctions;
        private string firstDayDetail;
        private bool isFirstDayVisible;
        private string shiftTimeDetail;
        private bool isShiftTimeVisible;
        private string workdaysDetail;
        private bool isWorkdaysVisible;
        private string transitDetail;
        private bool isTransitVisible;
        private string brandPhoneTitle;
        private string brandPhoneDetail;
        private bool isBrandPhoneVisible;
        private string jobNumberDetail;
        private bool isJobNumberVisible;
        private bool isDone;
        private string applyButtonText;
        private ControlState applyButtonState;
        private bool hasApplied;
        private string callAlertTitle;
        private string additionalInfo;
        private string jobLocation;
        private string deepLink;
        private string parking;
        private string dressCode;
        private string requiredPpe;
        private string foodAndDrink;
        private string security;
        private string reportTo;
        private string supervisor;
        private bool isAdditionalInfoVisible;
        private bool isJobLocationVisible;
        private bool isTotalHoursWorkedVisible;
        private bool isParkingVisible;
        private bool isDressCodeVisible;
        private bool isRequiredPpeVisible;
        private bool isFoodAndDrinkVisible;
        private bool isSecurityVisible;
        private bool isReportToVisible;
        private bool isSupervisorVisible;
        private bool isJobRequirementsVisible;
        private bool isEssentialFunctionsVisible;
        /// <summary>
        /// Set only after a successful apply. OnNavigatedFrom reads it to send UserAppliedForJob,
        /// and SetUpNotificationDialog reads it to offer the applied-job notification prompt.
        /// </summary>
        private bool userJustApplied = false;
        /// <summary>
        /// Card type of the most recent job card passed in. It outlives a single navigation, so
        /// returning to the page without a new card can reload the same kind of job.
        /// </summary>
        private CardType type;
        /// <summary>
        /// Id used for repository lookups, cache matching and the JobFailedToLoad parameter. It is
        /// kept between navigations, so ShouldRefresh without a job parameter reloads this same
        /// card.
        /// </summary>
        private string jobCardId;
        /// <summary>
        /// Model behind the page, set in OnJobLoaded. It is passed to the call-off, running-late
        /// and decline pages and cast to RecommendedJobDetails for analytics.
        /// </summary>
        private Job currentJob;

        private JobContactViewModel brandContact;
        private JobContactViewModel supervisorContact;
        private bool isMatchedJobDetails;
        private bool isTypeDescriptionVisible;
        private bool isPastJob;
        private bool hasJobDetailsButtons;
        private string company;
        private string addToCalendarButtonText;
        private string callAlertText;
        private bool showCalendarDialog;
        private Color jobTypeColor;
        private Color jobTypeColor_transparent;
        private bool showCalendarDeniedDialog;
        private bool showNotComingDialog;
        private DelegateCommand callSupervisorCommand;
        /// <summary>
        /// Holds a single pin rebuilt by SetMapPosition each time a job with an address loads.
        /// </summary>
        private List<CustomPin> customPins;
        private Position _customMarkerPin;
        /// <summary>
        /// Each load handler sets this before it calls OnJobLoaded, because SetMapPosition copies
        /// the value into the pin at that moment. Changing it afterwards leaves the pin as it was.
        /// </summary>
        private PinIcon jobTypePinIcon;
        private double? maxMapZoom;
        private string openings;
        private bool hasOpenings;
        private string directionsButtonText;
        private string leftButtonText;
        private string rightButtonText;
        private DelegateCommand leftButtonCommand;
        private DelegateCommand rightButtonCommand;
        /// <summary>
        /// Shift start of an offer. It is only used to choose which confirmation text
        /// AcceptOfferClick shows.
        /// </summary>
        private string startTime;
        /// <summary>
        /// Assignment id returned by a successful accept. ReloadAssignment loads this assignment
        /// when either congratulations popup button is pressed.
        /// </summary>
        private string offerAssignmentId;
        /// <summary>
        /// Reset on every arrival and set after a successful accept. On leaving, it asks the
        /// previous page to refresh and passes UserAcceptedOffer.
        /// </summary>
        private bool userAcceptedOffer;
        private double totalHoursWorked;
        private bool isAssignmentFeedbackVisible;
        private int? ratingNumber;
        /// <summary>
        /// Holds five flags, one per star, filled by GetStarVisibilities for past jobs with a star
        /// rating.
        /// </summary>
        private bool[] starVisibilities;
        private bool showFloatingAlert;
        /// <summary>
        /// Starts true and is only turned off by OnPWOLoaded.
        /// </summary>
        private bool isSectionSeparatorVisible = true;
        private bool makeParentLayoutAccessible;
        private string favoriteButtonText = "Favorite";
        private string alertMessage;
        private string alertButtonText;
        private ICommand alertCommand;

        /// <summary>
        /// Stores the services and builds the fixed commands once. The two footer commands and
        /// CallSupervisorCommand are built later by the load handlers, because what they do depends
        /// on the kind of job shown.
        /// </summary>
        public JobDetailsPageViewModel(INavigationService navigationService, IJobRepository jobRepository, Environment.IPhoneCallTask phoneCallTask, Environment.IAddToCalendarTask addToCalendarTask, Environment.IOpenMapTask openMapTask, IActivityRepository activityRepository, IConfigProvider configProvider, IUserProvider userProvider, IServerInfoProvider serverInfoProvider)
            : base(navigationService, userProvider)
        {
            // The share task is resolved from the app container instead of being a constructor
            // parameter.
            ShareTask = App.CurrentApp.Resolve<Environment.IShareTask>();
            ServerInfoProvider = serverInfoProvider;
            ActivityRepository = activityRepository;
            OpenMapTask = openMapTask;
            AddToCalendarTask = addToCalendarTask;
            PhoneCallTask = phoneCallTask;
            ConfigProvider = configProvider;

            // The page starts busy and not done, so the loading state shows until a load handler
            // or the nothing-to-load branch in OnNavigatedTo clears it.
            IsDone = false;
            IsBusy = true;
            ApplyButtonState = ControlState.Normal;

            JobRepository = jobRepository;
            ApplyButtonCommand = new DelegateCommand(ApplyButtonClick);
            AddToCalendarCommand = new DelegateCommand(AddToCalendarClick);
            GetDirectionsCommand = new DelegateCommand(GetDirectionsClick);
            CloseButtonCommand = new DelegateCommand(CloseButtonClick);
            CallButtonCommand = new DelegateCommand(CallButtonClick);
            CallBrandCommand = new DelegateCommand(CallBrandClick);
            AllowCalendarCommand = new DelegateCommand(AllowCalendarClick);
            CancelCalendarCommand = new DelegateCommand(CancelCalendarClick);
            ReloadAssignmentCommand = new DelegateCommand(ReloadAssignment);
            // Favourite uses a ThrottledCommand wrapping the async FavouriteClick, while the other
            // fixed commands are plain DelegateCommands.
            FavouriteClickCommand = new Common.ThrottledCommand(FavouriteClick);
            ShareClickCommand = new DelegateCommand(ShareClick);
            // Gives the star row five false values before any past job supplies a rating.
            StarVisibilities = new bool[5];

            // The section heading defaults to the job description string. Only OnPWOLoaded
            // replaces it.
            JobDescriptionTitle = GetString("JobDescription");
        }

        /// <summary>
        /// Message, button text and command of the floating alert. CheckPendingSurvey sets all
        /// three before it sets ShowFloatingAlert.
        /// </summary>
        public string AlertMessage
        {
            get => alertMessage;
            set { SetProperty(ref alertMessage, value); }
        }

        public string AlertButtonText
        {
            get => alertButtonText;
            set { SetProperty(ref alertButtonText, value); }
        }

        public ICommand AlertCommand
        {
            get => alertCommand;
            set { SetProperty(ref alertCommand, value); }
        }

        /// <summary>
        /// Set by OnJobLoaded from the card. Apply, accept, reject, favourite, call tracking and
        /// the AppliedJobId parameter all use it.
        /// </summary>
        public string JobId { get; set; }

        /// <summary>
        /// Address handed to the calendar event and to the directions task. Assignment and past
        /// handlers set it, but offer and recommended handlers do not.
        /// </summary>
        public Address Location { get; set; }

        public Environment.IPhoneCallTask PhoneCallTask { get; }

        public IJobRepository JobRepository { get; }
     
        public Environment.IAddToCalendarTask AddToCalendarTask { get; }

        public Environment.IOpenMapTask OpenMapTask { get; }

        public IActivityRepository ActivityRepository { get; }

        public IConfigProvider ConfigProvider { get; }

        public IServerInfoProvider ServerInfoProvider { get; }

        /// <summary>
        /// Page name passed to error tracking in OnPostApiError.
        /// </summary>
        public override string Page => "Job Details";

        public Color JobTypeColor
        {
            get => jobTypeColor;
            set { SetProperty(ref jobTypeColor, value); }
        }

        /// <summary>
        /// Each load handler rebuilds this right after JobTypeColor, using the same red, green and
        /// blue with alpha 0.3.
        /// </summary>
        public Color JobTypeColor_Transparent
        {
            get => jobTypeColor_transparent;
            set { SetProperty(ref jobTypeColor_transparent, value); }
        }

        public Position MapPosition
        {
            get => mapPosition;
            set { SetProperty(ref mapPosition, value); }
        }

        public string MatchNumber
        {
            get { return matchNumber; }

            set { SetProperty(ref matchNumber, value); }
        }

        public string PostedTime
        {
            get { return postedTime; }

            set { SetProperty(ref postedTime, value); }
        }

        public string AccessibilityPostedTime
        {
            get => accessibilityPostedTime;
            set => SetProperty(ref accessibilityPostedTime, value);
        }

        public string JobTitle
        {
            get { return jobTitle; }

            set { SetProperty(ref jobTitle, value); }
        }

        /// <summary>
        /// Only written when the card has a cross-brand name. When IsCrossBrandAssignment is false,
        /// these values are not used to decide anything.
        /// </summary>
        public string CrossBrandDescription
        {
            get { return crossBrandDescription; }
            set { SetProperty(ref crossBrandDescription, value); }
        }

        public string CrossBrandLogoUrl
        {
            get { return crossBrandLogoUrl; }
            set { SetProperty(ref crossBrandLogoUrl, value); }
        }

        public bool IsCrossBrandAssignment
        {
            get { return isCrossBrandAssignment; }
            set { SetProperty(ref isCrossBrandAssignment, value); }
        }

        public string JobDescription
        {
            get { return jobDescription; }

            set { SetProperty(ref jobDescription, value); }
        }

        public string JobDescriptionTitle
        {
            get => jobDescriptionTitle;
            set => SetProperty(ref jobDescriptionTitle, value);
        }


        public string JobRequirements
        {
            get { return jobRequirements; }
            set { SetProperty(ref jobRequirements, value); }
        }

        /// <summary>
        /// Copied straight from the job model. Visibility also depends on the card type (see
        /// OnJobLoaded).
        /// </summary>
        public string[] EssentialFunctions
        {
            get { return essentialFunctions; }
            set { SetProperty(ref essentialFunctions, value); }
        }

        public bool IsJobDescriptionVisible
        {
            get => isJobDescriptionVisible;
            set => SetProperty(ref isJobDescriptionVisible, value);
        }

        public bool IsJobRequirementsVisible
        {
            get { return isJobRequirementsVisible; }
            set { SetProperty(ref isJobRequirementsVisible, value); }
        }

        public bool IsEssentialFunctionsVisible
        {
            get { return isEssentialFunctionsVisible; }
            set { SetProperty(ref isEssentialFunctionsVisible, value); }
        }

        /// <summary>
        /// Only OnPWOLoaded hides the separator. No other handler in the class sets it back.
        /// </summary>
        public bool IsSectionSeparatorVisible
        {
            get => isSectionSeparatorVisible;
            set => SetProperty(ref isSectionSeparatorVisible, value);
        }
        public string DistanceFromHome
        {
            get { return distanceFromHome; }

            set { SetProperty(ref distanceFromHome, value); }
        }

        public string JobSubTitle
        {
            get { return jobSubTitle; }

            set { SetProperty(ref jobSubTitle, value); }
        }

        public string TypeDescription
        {
            get { return typeDescription; }

            set { SetProperty(ref typeDescription, value); }
        }

        public string HourRate
        {
            get { return hourRate; }

            set { SetProperty(ref hourRate, value); }
        }

        public string FirstDayDetail
        {
            get { return firstDayDetail; }
            set { SetProperty(ref firstDayDetail, value); }
        }

        public bool IsFirstDayVisible
        {
            get { return isFirstDayVisible; }
            set { SetProperty(ref isFirstDayVisible, value); }
        }

        public string ShiftTimeDetail
        {
            get { return shiftTimeDetail; }
            set { SetProperty(ref shiftTimeDetail, value); }
        }

        public bool IsShiftTimeVisible
        {
            get { return isShiftTimeVisible; }
            set { SetProperty(ref isShiftTimeVisible, value); }
        }

        public string WorkdaysDetail
        {
            get { return workdaysDetail; }
            set { SetProperty(ref workdaysDetail, value); }
        }

        public bool IsWorkdaysVisible
        {
            get { return isWorkdaysVisible; }
            set { SetProperty(ref isWorkdaysVisible, value); }
        }

        public string TransitDetail
        {
            get { return transitDetail; }
            set { SetProperty(ref transitDetail, value); }
        }

        public bool IsTransitVisible
        {
            get { return isTransitVisible; }
            set { SetProperty(ref isTransitVisible, value); }
        }

        public string BrandPhoneTitle
        {
            get { return brandPhoneTitle; }
            set { SetProperty(ref brandPhoneTitle, value); }
        }

        /// <summary>
        /// The number shown for the brand and the number CallBrand dials. OnJobLoaded takes it from
        /// the configured phone number, or from the user's branch phone when that is empty.
        /// </summary>
        public string BrandPhoneDetail
        {
            get { return brandPhoneDetail; }
            set
            {
                SetProperty(ref brandPhoneDetail, value);
            }
        }

        public bool IsBrandPhoneVisible
        {
            get { return isBrandPhoneVisible; }
            set { SetProperty(ref isBrandPhoneVisible, value); }
        }

        public string JobNumberDetail
        {
            get { return jobNumberDetail; }
            set { SetProperty(ref jobNumberDetail, value); }
        }

        public bool IsJobNumberVisible
        {
            get { return isJobNumberVisible; }
            set { SetProperty(ref isJobNumberVisible, value); }
        }

        /// <summary>
        /// Soft-ask dialog for calendar permission. CalendarSoftAskPermission sets it only on iOS,
        /// and the Allow and Cancel commands clear it.
        /// </summary>
        public bool ShowCalendarDialog
        {
            get { return showCalendarDialog; }
            set { SetProperty(ref showCalendarDialog, value); }
        }

        public string ApplyButtonText
        {
            get { return applyButtonText; }
            set { SetProperty(ref applyButtonText, value); }
        }

        public string CallAlertTitle
        {
            get { return callAlertTitle; }
            set { SetProperty(ref callAlertTitle, value); }
        }

        public string CallAlertText
        {
            get { return callAlertText; }
            set { SetProperty(ref callAlertText, value); }
        }

        public ControlState ApplyButtonState
        {
            get { return applyButtonState; }
            set { SetProperty(ref applyButtonState, value); }
        }

        /// <summary>
        /// Used together with IsBusy. HandleBackButton blocks leaving when both are true, which
        /// happens while an action runs after the job has loaded.
        /// </summary>
        public bool IsDone
        {
            get { return isDone; }
            set { SetProperty(ref isDone, value); }
        }

        /// <summary>
        /// Comes from the card in OnJobLoaded and is set after a successful apply. ApplyButtonClick
        /// does nothing while it is true.
        /// </summary>
        public bool HasApplied
        {
            get { return hasApplied; }
            set { SetProperty(ref hasApplied, value); }
        }
        /// <summary>
        /// True only for recommended jobs. Assignment, offer and past handlers set it false.
        /// </summary>
        public bool IsMatchedJobDetails
        {
            get { return isMatchedJobDetails; }
            set { SetProperty(ref isMatchedJobDetails, value); }
        }

        public bool IsTypeDescriptionVisible
        {
            get => isTypeDescriptionVisible;
            set { SetProperty(ref isTypeDescriptionVisible, value); }
        }

        public bool IsPastJob
        {
            get => isPastJob;
            set { SetProperty(ref isPastJob, value); }
        }

        /// <summary>
        /// Shows the two footer buttons. OnJobLoaded turns it off when the card has no id, title or
        /// description.
        /// </summary>
        public bool HasJobDetailsButtons
        {
            get => hasJobDetailsButtons;
            set { SetProperty(ref hasJobDetailsButtons, value); }
        }

        public string AdditionalInfo
        {
            get => additionalInfo;
            set { SetProperty(ref additionalInfo, value); }
        }

        public string JobLocation
        {
            get => jobLocation;
            set { SetProperty(ref jobLocation, value); }
        }

        public string DeepLink
        {
            get => deepLink;
            set => SetProperty(ref deepLink, value);
        }

        public string Parking
        {
            get => parking;
            set { SetProperty(ref parking, value); }
        }

        public string DressCode
        {
            get => dressCode;
            set { SetProperty(ref dressCode, value); }
        }

        public string RequiredPpe
        {
            get => requiredPpe;
            set { SetProperty(ref requiredPpe, value); }
        }

        public string FoodAndDrink
        {
            get => foodAndDrink;
            set { SetProperty(ref foodAndDrink, value); }
        }

        public string Security
        {
            get => security;
            set { SetProperty(ref security, value); }
        }

        public string ReportTo
        {
            get => reportTo;
            set { SetProperty(ref reportTo, value); }
        }

        public string Supervisor
        {
            get => supervisor;
            set { SetProperty(ref supervisor, value); }
        }

        /// <summary>
        /// Phone contacts offered by CallButtonClick. Their Name becomes the action sheet text, and
        /// on Android the Detail is appended.
        /// </summary>
        public JobContactViewModel BrandContact
        {
            get => brandContact;
            set { SetProperty(ref brandContact, value); }
        }

        public JobContactViewModel SupervisorContact
        {
            get => supervisorContact;
            set { SetProperty(ref supervisorContact, value); }
        }

        public bool IsAdditionalInfoVisible
        {
            get => isAdditionalInfoVisible;
            set { SetProperty(ref isAdditionalInfoVisible, value); }
        }

        public bool IsJobLocationVisible
        {
            get => isJobLocationVisible;
            set { SetProperty(ref isJobLocationVisible, value); }
        }

        public bool IsTotalHoursWorkedVisible
        {
            get => isTotalHoursWorkedVisible;
            set => SetProperty(ref isTotalHoursWorkedVisible, value);
        }

        public bool IsParkingVisible
        {
            get => isParkingVisible;
            set { SetProperty(ref isParkingVisible, value); }
        }

        public bool IsDressCodeVisible
        {
            get => isDressCodeVisible;
            set { SetProperty(ref isDressCodeVisible, value); }
        }

        public bool IsRequiredPpeVisible
        {
            get => isRequiredPpeVisible;
            set { SetProperty(ref isRequiredPpeVisible, value); }
        }

        public bool IsFoodAndDrinkVisible
        {
            get => isFoodAndDrinkVisible;
            set { SetProperty(ref isFoodAndDrinkVisible, value); }
        }

        public bool IsSecurityVisible
        {
            get => isSecurityVisible;
            set { SetProperty(ref isSecurityVisible, value); }
        }

        public bool IsReportToVisible
        {
            get => isReportToVisible;
            set { SetProperty(ref isReportToVisible, value); }
        }

        public bool IsSupervisorVisible
        {
            get => isSupervisorVisible;
            set { SetProperty(ref isSupervisorVisible, value); }
        }

        public string Company
        {
            get => company;
            set { SetProperty(ref company, value); }
        }

        public string AddToCalendarButtonText
        {
            get => addToCalendarButtonText;
            set { SetProperty(ref addToCalendarButtonText, value); }
        }

        /// <summary>
        /// Start and end of the calendar event built in CreateEvent, copied from the card by the
        /// assignment and past handlers.
        /// </summary>
        public DateTime FirstDayStart { get; private set; }

        public DateTime FirstDayEnd { get; private set; }

        public bool ShowCalendarDeniedDialog
        {
            get => showCalendarDeniedDialog;
            set { SetProperty(ref showCalendarDeniedDialog, value); }
        }

        public DelegateCommand ApplyButtonCommand { get; private set; }

        public DelegateCommand AddToCalendarCommand { get; private set; }

        public DelegateCommand GetDirectionsCommand { get; private set; }

        public DelegateCommand CloseButtonCommand { get; private set; }

        public DelegateCommand CallButtonCommand { get; private set; }

        public DelegateCommand CallBrandCommand { get; private set; }

        public DelegateCommand AllowCalendarCommand { get; private set; }

        public DelegateCommand CancelCalendarCommand { get; private set; }

        public DelegateCommand ReloadAssignmentCommand { get; private set; }

        public DelegateCommand ShareClickCommand { get; private set; }

        public ICommand FavouriteClickCommand { get; private set; }

        public bool ShowNotComingDialog
        {
            get => showNotComingDialog;
            set { SetProperty(ref showNotComingDialog, value); }
        }

        /// <summary>
        /// Built only when the supervisor has a phone number. The past-job handler sets it to null,
        /// so no call can start from a past job.
        /// </summary>
        public DelegateCommand CallSupervisorCommand
        {
            get => callSupervisorCommand;
            set { SetProperty(ref callSupervisorCommand, value); }
        }

        public List<CustomPin> CustomPins
        {
            get => customPins;
            set { SetProperty(ref customPins, value); }
        }

        public Position CustomMarkerPin
        {
            get => _customMarkerPin;
            set { SetProperty(ref _customMarkerPin, value); }
        }

        /// <summary>
        /// Set in OnNavigatedTo from the zoom constants according to the card type.
        /// </summary>
        public double? MaxMapZoom
        {
            get => maxMapZoom;
            set { SetProperty(ref maxMapZoom, value); }
        }

        public string Openings
        {
            get => openings;
            set { SetProperty(ref openings, value); }
        }

        /// <summary>
        /// Only offers turn this on. PWO offers and ClearViewModel turn it off again.
        /// </summary>
        public bool HasOpenings
        {
            get => hasOpenings;
            set { SetProperty(ref hasOpenings, value); }
        }

        /// <summary>
        /// Text and commands of the two footer buttons. Assignments get not coming / running late,
        /// offers get decline / accept, and PWO offers get not interested / interested.
        /// </summary>
        public string LeftButtonText
        {
            get => leftButtonText;
            set { SetProperty(ref leftButtonText, value); }
        }

        public string RightButtonText
        {
            get => rightButtonText;
            set { SetProperty(ref rightButtonText, value); }
        }

        public DelegateCommand LeftButtonCommand
        {
            get => leftButtonCommand;
            set { SetProperty(ref leftButtonCommand, value); }
        }

        public DelegateCommand RightButtonCommand
        {
            get => rightButtonCommand;
            set { SetProperty(ref rightButtonCommand, value); }
        }

        public string DirectionsButtonText
        {
            get => directionsButtonText;
            set { SetProperty(ref directionsButtonText, value); }
        }

        /// <summary>
        /// Set true on arrival and false while the congratulations popup is open after accepting.
        /// ReloadAssignment sets it true again.
        /// </summary>
        public bool MakeParentLayoutAccessible
        {
            get => makeParentLayoutAccessible;
            set
            {
                SetProperty(ref makeParentLayoutAccessible, value);
            }
        }

        public double TotalHoursWorked
        {
            get => totalHoursWorked;
            set { SetProperty(ref totalHoursWorked, value); }
        }

        /// <summary>
        /// Hidden by every error path through FinishLoading or OnPostApiError, and by
        /// OnReplySurveyTapped before it navigates.
        /// </summary>
        public bool ShowFloatingAlert
        {
            get => showFloatingAlert;
            set { SetProperty(ref showFloatingAlert, value); }
        }

        public bool IsAssignmentFeedbackVisible
        {
            get { return isAssignmentFeedbackVisible; }
            set { SetProperty(ref isAssignmentFeedbackVisible, value); }
        }

        /// <summary>
        /// Numeric rating shown with the stars. It is only set when IsAssignmentFeedbackVisible is
        /// true.
        /// </summary>
        public int? RatingNumber
        {
            get { return ratingNumber; }
            set { SetProperty(ref ratingNumber, value); }
        }

        public bool[] StarVisibilities
        {
            get => starVisibilities;
            set => SetProperty(ref starVisibilities, value);
        }

        public string FavoriteButtonText
        {
            get => favoriteButtonText;
            set => SetProperty(ref favoriteButtonText, value);
        }

        public Environment.IShareTask ShareTask { get; private set; }

        /// <summary>
        /// Handles each arrival: returns early after a decline or unavailable job, decides whether
        /// to load, starts the load by card type, and shows the call-off snackbar. Loads finish
        /// later, in their subscription callbacks.
        /// </summary>
        public override void OnNavigatedTo(Prism.Navigation.INavigationParameters parameters)
        {
            Log.Trace(this);

            MakeParentLayoutAccessible = true;
            bool userDeclinedOffer;
            // TryGetValue leaves the bool false when the key is missing, so only an explicit true
            // value causes the early return.
            var userDeclinedOfferBool = parameters.TryGetValue("UserDeclinedOffer", out userDeclinedOffer);

            bool jobNoLongerAvailable;
            var jobNoLongerAvailableBool = parameters.TryGetValue("JobNoLongerAvailable", out jobNoLongerAvailable);

            // Coming back from a decline or an unavailable job leaves this page at once and asks
            // the page before it to refresh. Nothing is loaded and the base handler is not called.
            if (userDeclinedOffer || jobNoLongerAvailable)
            {
                var navParams = new NavigationParameters
                {
                    { "ShouldRefresh", true }
                };
                NavigationService.GoBackAsync(navParams, true);
                return;
            }

            // Without a ShouldRefresh parameter this stays false. The branch below turns it on
            // whenever a new job card arrives.
            bool shouldRefresh;
            parameters.TryGetValue("ShouldRefresh", out shouldRefresh);
            IsDone = false;
            IsBusy = true;
            userAcceptedOffer = false;
            try
            {
                // The as cast gives null for anything but a JobCardViewModel. In that case the
                // stored type and jobCardId from an earlier visit are used.
                var jobCard = parameters["job"] as JobCardViewModel;
                if (jobCard != null)
                {
                    Log.Trace(this, $"{jobCard.Type}-{jobCard.JobId}-{jobCard.JobNumber}");
                    MapPosition = jobCard.Position;
                    CustomMarkerPin = jobCard.Position;
                    type = jobCard.Type;
                    jobCardId = jobCard.Id;
                    // A newly passed card always loads, whatever ShouldRefresh said.
                    shouldRefresh = true;
                }
                // Example: returning from the call-off page with ShouldRefresh true and no job
                // reloads the stored assignment. Returning with neither keeps the fields already
                // shown and only ends the loading state in the else branch.
                if (jobCardId.IsNotEmpty() && shouldRefresh)
                {
                    // Each case sets the map zoom and subscribes to a repository call. Results
                    // arrive later, so the snackbar check and the base call below run before any
                    // handler fills the page.
                    switch (type)
                    {
                        case CardType.Recommended:
                            MaxMapZoom = MATCHED_JOB_ZOOM_MILES;
                            JobRepository.GetRecommendedJobDetail(jobCardId).Subscribe(job =>
                            {
                                // When the stored card is reused, jobCard is null and the
                                // MatchNumber already on the page is kept.
                                OnRecommendedJobLoaded(job, jobCard?.MatchNumber ?? MatchNumber);
                            }, OnGetApiError);
                            break;
                        case CardType.Assigned:
                            MaxMapZoom = ASSIGNED_JOB_ZOOM_MILES;
                            // Assignment errors use the cache-aware handler, which can show a
                            // cached record on a 412 response. Every other card type uses
                            // OnGetApiError.
                            JobRepository.GetAssignmentDetails(jobCardId).Subscribe(OnAssignedJobLoaded, OnAssignmentsApiErrorShowCache);
                            break;
                        // Offers and PWO offers load the same recommended job detail.
                        // OnOfferedJobLoaded decides whether it is a PWO from the job's OfferType.
                        case CardType.Offer:
                        case CardType.PWO:
                            MaxMapZoom = ASSIGNED_JOB_ZOOM_MILES;
                            JobRepository.GetRecommendedJobDetail(jobCardId).Subscribe(job =>
                            {
                                // The returned Task is not awaited. OnOfferedJobLoaded catches its
                                // own exceptions and goes back with JobFailedToLoad.
                                OnOfferedJobLoaded(job);
                            }, OnGetApiError);
                            break;
                        case CardType.Past:
                            MaxMapZoom = ASSIGNED_JOB_ZOOM_MILES;
                            JobRepository.GetAssignmentDetails(jobCardId).Subscribe(job =>
                            {
                                OnPastJobLoaded(job);
                            }, OnGetApiError);
                            break;
                    }
                }
                else
                {
                    IsDone = true;
                    IsBusy = false;
                }

                bool callOffConfirmed;
                // Shows a brand-specific confirmation snackbar when the call-off flow returns
                // CallOffConfirmed set to true.
                if (parameters.TryGetValue("CallOffConfirmed", out callOffConfirmed) && callOffConfirmed)
                {
                    DisplaySnackBar(GetFormattedString("NotComingSnackbarFormat", App.CurrentApp.Brand.Name), "GotItExclamation", null, null, null, false, false,
                    LanveDor.Services.Analytics.ModalTitle.None, 4, "NotComingSnackbar");
                }

                // The base handler runs only when nothing above threw.
                base.OnNavigatedTo(parameters);
            }
            catch (Exception e)
            {
                // A synchronous failure is treated like a failed load: the error modal shows and
                // the page goes back with ShouldRefresh.
                OnGetApiError(e);
            }
        }

        /// <summary>
        /// Tells the page being returned to what happened here, by adding keys to the outgoing
        /// parameters.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            if (userJustApplied)
            {
                parameters.Add("UserAppliedForJob", true);
                parameters.Add("AppliedJobId", JobId);
            }
            // Leaving an assignment always requests a refresh, as does leaving after an accepted
            // offer.
            if (userAcceptedOffer || type == CardType.Assigned)
            {
                parameters.Add("ShouldRefresh", true);
            }
            if (userAcceptedOffer)
            {
                parameters.Add("UserAcceptedOffer", true);
            }
        }

        /// <summary>
        /// Runs before a navigation leaves the page. Any notification prompt parameters are added
        /// to the outgoing parameters first, then the base class decides whether navigation may go
        /// ahead.
        /// </summary>
        public async override Task<bool> CanNavigateAsync(INavigationParameters parameters)
        {
            await SetUpNotificationDialog(parameters);
            return await base.CanNavigateAsync(parameters);
        }

        /// <summary>
        /// Always consumes the press. It clears the calendar dialog, shows a waiting alert, or
        /// navigates back itself on the main thread.
        /// </summary>
        public override bool HandleBackButton()
        {
            if (ShowCalendarDeniedDialog)
            {
                ShowCalendarDialog = false;
                return true;
            }

            // Busy after loading is done means an action such as apply, accept or favourite is
            // still running. Back is refused with an alert instead of leaving in the middle of it.
            if (IsBusy && IsDone)
            {
                try
                {
                    // The alert task is not awaited. Only exceptions thrown while starting it
                    // reach the catch.
                    ModalService.DisplayWaitingForServerAlertAsync();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                return true;
            }

            // Navigation is posted to the main thread, and the method returns true at once instead
            // of waiting for it.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await NavigationService.GoBackAsync();
            });
            return true;
        }

        /// <summary>
        /// Loads offer details by the card's JobId, not by its Id as OnNavigatedTo does, and passes
        /// the result to OnOfferedJobLoaded. Load errors go to OnGetApiError.
        /// </summary>
        private void LoadJobOfferDetails(JobCardViewModel jobCard)
        {
            JobRepository.GetRecommendedJobDetail(jobCard.JobId).Subscribe(async job =>
            {
                await OnOfferedJobLoaded(job);
            }, OnGetApiError);
        }

        /// <summary>
        /// Queues at most one notification prompt, in priority order: assignment opened (assigned
        /// cards only), then just applied, then accepted offer. Each candidate must also pass
        /// ShouldShowNotificationsDialogAsync. The chosen event is registered as happened so it is
        /// not asked again through this path. Example: after accepting an offer, type is still
        /// Offer and userJustApplied is false, so the accepted-offer branch runs with the
        /// assignment wording.
        /// </summary>
        private async Task SetUpNotificationDialog(INavigationParameters parameters)
        {
            var shouldAskForNotifications = type == CardType.Assigned;
            if (shouldAskForNotifications)
            {
                shouldAskForNotifications = await ShouldShowNotificationsDialogAsync(Services.Repositories.AppEvents.AssignmentsOpened);
            }
            if (shouldAskForNotifications)
            {
                EventsRepository.RegisterHappened(Services.Repositories.AppEvents.AssignmentsOpened);
                AddNotificationParameters(parameters, "NotificationsDialogTitleAssignment", "NotificationsDialogMessageAssignmentFormat", LanveDor.Services.Analytics.ModalTitle.NotificationSoftAskAssignment);
            }
            else
            {
                shouldAskForNotifications = userJustApplied;
                if (shouldAskForNotifications)
                {
                    shouldAskForNotifications = await ShouldShowNotificationsDialogAsync(Services.Repositories.AppEvents.Applied);
                }

                if (shouldAskForNotifications)
                {
                    EventsRepository.RegisterHappened(Services.Repositories.AppEvents.Applied);
                    AddNotificationParameters(parameters, "NotificationsDialogTitleApplied", "NotificationsDialogMessageAppliedFormat", LanveDor.Services.Analytics.ModalTitle.NotificationSoftAskMatchedJob);
                }
                else
                {
                    shouldAskForNotifications = userAcceptedOffer;
                    if (shouldAskForNotifications)
                    {
                        shouldAskForNotifications = await ShouldShowNotificationsDialogAsync(Services.Repositories.AppEvents.AcceptedOffer);
                    }

                    if (shouldAskForNotifications)
                    {
                        EventsRepository.RegisterHappened(Services.Repositories.AppEvents.AcceptedOffer);
                        AddNotificationParameters(parameters, "NotificationsDialogTitleAssignment", "NotificationsDialogMessageAssignmentFormat", LanveDor.Services.Analytics.ModalTitle.NotificationSoftAskAssignment);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the three NotificationDialog keys read by the page being navigated to. The
        /// parameter named type hides the card-type field inside this method.
        /// </summary>
        private void AddNotificationParameters(INavigationParameters parameters, string titleKey, string messageFormatKey, LanveDor.Services.Analytics.ModalTitle type)
        {
            var title = GetString(titleKey);
            // The message format receives the brand name as its only argument.
            var message = GetFormattedString(messageFormatKey, App.BrandName);

            parameters.Add("NotificationDialogTitle", title);
            parameters.Add("NotificationDialogMessage", message);
            parameters.Add("NotificationDialogType", type);
        }

        /// <summary>
        /// Fills the assignment layout. It is called by the assignment subscription, by the 412
        /// cache path, by ReloadAssignment, and by ClearViewModel with a blank model. Any exception
        /// is logged and the page goes back with JobFailedToLoad.
        /// </summary>
        private async void OnAssignedJobLoaded(AssignedJobDetails job)
        {
            try
            {
                var jobCard = new JobCardViewModel(job, false, true);
                lastCallOffDate = job.LastCallOffDate;

                HasJobDetailsButtons = true;
                IsMatchedJobDetails = false;
                JobTypeColor = jobCard.IndicatorColor;
                // Alpha 0.3 gives the faded version of the indicator colour. The same formula
                // appears in every load handler.
                JobTypeColor_Transparent = Color.FromRgba(JobTypeColor.R, JobTypeColor.G, JobTypeColor.B, .3);
                jobTypePinIcon = PinIcon.AssignedFocused;
                LeftButtonText = GetString("NotComing", IsAndroid);
                RightButtonText = GetString("RunningLate", IsAndroid);
                // CanCallOff is the can-execute check for both footer buttons, so they are
                // disabled on the same UTC day as the last call-off.
                LeftButtonCommand = new DelegateCommand(NotComingButtonClick, CanCallOff);
                RightButtonCommand = new DelegateCommand(RunningLateButtonClick, CanCallOff);

                Location = jobCard.Address;
                Company = jobCard.Company;
                FirstDayStart = jobCard.FirstDayStart;
                FirstDayEnd = jobCard.FirstDayEnd;
                // The calendar button text key depends on the platform.
                string addToCalText = VisualDesign.IsAndroid ? "AddToGoogleCalendar" : "AddToiPhoneCalendar";
                AddToCalendarButtonText = GetString(addToCalText, IsAndroid);
                MatchNumber = jobCard.MatchNumber;
                PostedTime = jobCard.StartsInTime;
                AccessibilityPostedTime = jobCard.AccessibilityStartsInTime;
                AdditionalInfo = jobCard.AdditionalInfo;
                IsAdditionalInfoVisible = AdditionalInfo.IsNotEmpty();
                // Builds the company and the location lines. Example: company "North Plant" and
                // location "Gate 2" give "North Plant\nGate 2". Only a company gives "North
                // Plant". Neither gives an empty string, and the section is then hidden.
                JobLocation = (Company.IsNotEmpty() ? Company : string.Empty);
                JobLocation += (Company.IsNotEmpty() && jobCard.JobLocation.IsNotEmpty() ? "\n" : string.Empty);
                JobLocation += jobCard.JobLocation;
                IsJobLocationVisible = JobLocation.IsNotEmpty();
                DirectionsButtonText = GetString("GetDirections", IsAndroid);
                Parking = jobCard.Parking;
                IsParkingVisible = Parking.IsNotEmpty();
                DressCode = jobCard.DressCode;
                IsDressCodeVisible = DressCode.IsNotEmpty();
                RequiredPpe = jobCard.RequiredPpe;
                IsRequiredPpeVisible = RequiredPpe.IsNotEmpty();
                FoodAndDrink = jobCard.FoodAndDrink;
                IsFoodAndDrinkVisible = FoodAndDrink.IsNotEmpty();
                Security = jobCard.Security;
                IsSecurityVisible = Security.IsNotEmpty();
                ReportTo = jobCard.ReportTo;
                IsReportToVisible = ReportTo.IsNotEmpty();
                Supervisor = jobCard.Supervisor;
                IsSupervisorVisible = Supervisor.IsNotEmpty();
                SupervisorContact = new JobContactViewModel
                {
                    Name = GetString("Supervisor"),
                    PhoneNumber = jobCard.SupervisorPhone,
                    Detail = jobCard.SupervisorName,
                };
                // The call command is only created when the supervisor has a phone number.
                // CallSupervisor checks the number again before dialling.
                if (SupervisorContact.PhoneNumber.IsNotEmpty())
                {
                    CallSupervisorCommand = new DelegateCommand(SupervisorClick);
                }
                // Uses the current-assignment wording for the cross-brand description. The
                // past-job handler uses the past wording.
                SetupCrossBrandDetails(jobCard, isCurrentAssignment: true);

                // OnJobLoaded runs after the assignment-specific fields because it builds the pin
                // from jobTypePinIcon and clears the busy state. The survey check comes last.
                OnJobLoaded(jobCard);
                CheckPendingSurvey(jobCard);
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                await HandleJobFailedToLoad();
            }
        }

        /// <summary>
        /// Allows one call-off per UTC day. With no recorded call-off it returns true. Otherwise it
        /// compares the UTC date of the last call-off with the server's UTC date. Example: a
        /// call-off earlier on the server's current UTC date returns false, and one on any earlier
        /// UTC date returns true.
        /// </summary>
        private bool CanCallOff()
        {
            if (lastCallOffDate > DateTimeExtensions.MIN_DATE)
            {
                return lastCallOffDate.ToUniversalTime().Date != ServerInfoProvider.UtcServerTime.Date;
            }

            return true;
        }

        /// <summary>
        /// The cross-brand flag depends only on a non-empty cross-brand name. The description text
        /// and logo are set only in that case.
        /// </summary>
        private void SetupCrossBrandDetails(JobCardViewModel jobCard, bool isCurrentAssignment)
        {
            IsCrossBrandAssignment = jobCard.CrossBrandName.IsNotEmpty();
            if (IsCrossBrandAssignment)
            {
                var format = isCurrentAssignment ? "CrossBrandAssignmentDescriptionFormat" : "CrossBrandAssignmentDescriptionPastFormat";
                CrossBrandDescription = GetFormattedString(format, jobCard.CrossBrandName);
                CrossBrandLogoUrl = jobCard.CrossBrandLogoUrl;
            }
        }

        /// <summary>
        /// Only AssignedJobSummary models qualify. The floating alert appears when a survey id and
        /// a question exist but no rating has been given yet.
        /// </summary>
        private void CheckPendingSurvey(JobCardViewModel jobCard)
        {
            var job = jobCard.Job;
            if (job is AssignedJobSummary assignment)
            {
                if (assignment.SurveyId.IsNotEmpty() && assignment.SurveyQuestion.IsNotEmpty())
                {
                    if (!assignment.Rating.HasValue)
                    {
                        AlertMessage = assignment.SurveyQuestion;
                        AlertButtonText = GetString("Reply", IsAndroid);
                        // The throttled command captures this survey id, so a later reply opens
                        // the survey that was pending when the job loaded.
                        AlertCommand = new Common.ThrottledCommand(async () => { await OnReplySurveyTapped(assignment.SurveyId); });
                        ShowFloatingAlert = true;
                    }
                }
            }
        }

        /// <summary>
        /// Records the reply for analytics, hides the alert, then opens SurveyPage with the survey
        /// id.
        /// </summary>
        private async Task OnReplySurveyTapped(string surveyId)
        {
            var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.MATCH_JOB_DESCRIPTION_REPLIED(user);
            ShowFloatingAlert = false;

            var navParams = new NavigationParameters
            {
                { "surveyId", surveyId }
            };
            await NavigationService.SafeNavigateAsync("SurveyPage", navParams, true);
        }

        /// <summary>
        /// Past jobs reuse the same view model, so sections that other job kinds show are turned
        /// off one by one. Calling is disabled, and hours worked and the star feedback are shown
        /// instead.
        /// </summary>
        private async void OnPastJobLoaded(AssignedJobDetails job)
        {
            try
            {
                var jobCard = new JobCardViewModel(job, true, true);
                IsPastJob = true;

                HasJobDetailsButtons = false;
                IsMatchedJobDetails = false;
                IsJobNumberVisible = false;
                IsAdditionalInfoVisible = false;
                IsJobRequirementsVisible = false;
                IsEssentialFunctionsVisible = false;
                IsFirstDayVisible = false;
                IsShiftTimeVisible = false;
                IsWorkdaysVisible = false;
                IsTransitVisible = false;
                IsBrandPhoneVisible = false;
                JobSubTitle = string.Empty;
                TypeDescription = string.Empty;
                DistanceFromHome = string.Empty;

                JobTypeColor = Colors.PastJob;
                JobTypeColor_Transparent = Color.FromRgba(JobTypeColor.R, JobTypeColor.G, JobTypeColor.B, .3);
                jobTypePinIcon = PinIcon.PastFocused;

                Location = jobCard.Address;
                Company = jobCard.Company;
                FirstDayStart = jobCard.FirstDayStart;
                FirstDayEnd = jobCard.FirstDayEnd;
                MatchNumber = jobCard.MatchNumber;
                PostedTime = jobCard.PostedTime;
                AccessibilityPostedTime = jobCard.AccessibilityPostedTime;
                TotalHoursWorked = jobCard.TotalHoursWorked;
                IsTotalHoursWorkedVisible = true;
                JobLocation = (Company.IsNotEmpty() ? Company : string.Empty);
                JobLocation += (Company.IsNotEmpty() && jobCard.JobLocation.IsNotEmpty() ? "\n" : string.Empty);
                JobLocation += jobCard.JobLocation;
                IsJobLocationVisible = JobLocation.IsNotEmpty();
                Supervisor = jobCard.Supervisor;
                IsSupervisorVisible = Supervisor.IsNotEmpty();
                // An empty phone number and a null call command keep every call path from dialling
                // the supervisor of a past job.
                SupervisorContact = new JobContactViewModel
                {
                    Name = GetString("Supervisor"),
                    PhoneNumber = string.Empty,
                    Detail = jobCard.SupervisorName,
                };
                CallSupervisorCommand = null;
                // Feedback is shown only for star ratings. No rating, or a Yes or No answer, hides
                // it.
                IsAssignmentFeedbackVisible = job.Rating != null && job.Rating != SurveyRating.Yes && job.Rating != SurveyRating.No;
                if (IsAssignmentFeedbackVisible)
                {
                    // The number is the enum member's EnumMember value converted with
                    // Convert.ToInt32. A member without that attribute gives a null string, which
                    // Convert.ToInt32 turns into 0.
                    RatingNumber = job.Rating == null ? 0 : Convert.ToInt32(job.Rating?.GetAttribute<EnumMemberAttribute>()?.Value);
                    StarVisibilities = GetStarVisibilities(job.Rating);
                }
                SetupCrossBrandDetails(jobCard, isCurrentAssignment: false);

                OnJobLoaded(jobCard);
                CheckPendingSurvey(jobCard);
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                await HandleJobFailedToLoad();
            }
        }

        /// <summary>
        /// Returns five flags where the first N are true for a rating of N stars. Example: Three
        /// gives true, true, true, false, false. Null, Yes and No give all false.
        /// </summary>
        public bool[] GetStarVisibilities(SurveyRating? rating)
        {
            switch (rating)
            {
                case null:
                case SurveyRating.Yes:
                case SurveyRating.No:
                    return new[] { false, false, false, false, false };
                case SurveyRating.One:
                    return new[] { true, false, false, false, false };
                case SurveyRating.Two:
                    return new[] { true, true, false, false, false };
                case SurveyRating.Three:
                    return new[] { true, true, true, false, false };
                case SurveyRating.Four:
                    return new[] { true, true, true, true, false };
                case SurveyRating.Five:
                    return new[] { true, true, true, true, true };
            }

            // Any value not listed above also shows no stars.
            return new[] { false, false, false, false, false };
        }

        /// <summary>
        /// Load failure handler for everything except assignments. It ends loading first, then on
        /// the main thread shows the not-found modal for 404 or the generic modal otherwise. In
        /// both cases it goes back with ShouldRefresh.
        /// </summary>
        protected void OnGetApiError(Exception error)
        {
            try
            {
                FinishLoading(error);

                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (error is ApiException ex && ex.StatusCode == HttpStatusCode.NotFound)
                    {
                        // A 404 error tells us that the user tried to load a job that was deleted or cancelled.
                        await ModalService.DisplayJobNotFoundModalAsync();
                    }
                    else
                    {
                        await ModalService.DisplaySomethingWentWrontModalAsync();
                    }

                    NavigationParameters navParams = new NavigationParameters();
                    navParams.Add("ShouldRefresh", true);

                    await NavigationService.GoBackAsync(navParams, true);
                });
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Assignment load failure handler. It matches OnGetApiError except for a 412 response,
        /// where the user stays on the page with the cached assignment. It is async void, so
        /// failures inside the posted lambda are not caught by this try.
        /// </summary>
        protected async void OnAssignmentsApiErrorShowCache(Exception error)
        {
            try
            {
                FinishLoading(error);

                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (error is ApiException ex)
                    {
                        if (ex.StatusCode == HttpStatusCode.NotFound)
                        {
                            // A 404 error tells us that the user tried to load a job that was deleted or cancelled.
                            await ModalService.DisplayJobNotFoundModalAsync();

                            NavigationParameters navParams = new NavigationParameters();
                            navParams.Add("ShouldRefresh", true);

                            await NavigationService.GoBackAsync(navParams, true);
                        }

                        else if (ex.StatusCode == HttpStatusCode.PreconditionFailed)
                        {
                            // A 412 status code is returned when the App Version does not meet the minimum requirement.
                            // Allow the user to see their cached record, but show them that their app is out of date.
                            var cachedAssignment = await GetCachedAssignment();
                            OnAssignedJobLoaded(cachedAssignment);

                            // The store is opened only when the update alert is confirmed.
                            // Otherwise the cached record stays on screen.
                            var isUpdateConfirmed = await ModalService.DisplayAppUpdateOfflineAlertAsync();
                            if (isUpdateConfirmed)
                            {
                                PlatformTasks.ShowAppInStore();
                            }
                        }
                        else
                        {
                            await ModalService.DisplaySomethingWentWrontModalAsync();

                            NavigationParameters navParams = new NavigationParameters();
                            navParams.Add("ShouldRefresh", true);

                            await NavigationService.GoBackAsync(navParams, true);
                        }
                    }
                    else
                    {
                        await ModalService.DisplaySomethingWentWrontModalAsync();

                        NavigationParameters navParams = new NavigationParameters();
                        navParams.Add("ShouldRefresh", true);

                        await NavigationService.GoBackAsync(navParams, true);
                    }
                });
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Looks up the cache by jobCardId. A null or empty cache returns a new blank
        /// AssignedJobDetails. A non-empty cache with no matching AssignmentId returns null from
        /// FirstOrDefault.
        /// </summary>
        private async Task<AssignedJobDetails> GetCachedAssignment()
        {
            var assignmentCollection = Enumerable.Empty<AssignedJobDetails>();
            var cachedAssignment = new AssignedJobDetails();

            assignmentCollection = await JobRepository.GetAssignmentsDetailsFromCache();

            if (assignmentCollection != null && assignmentCollection.Any())
            {
                cachedAssignment = assignmentCollection.FirstOrDefault(a => a.AssignmentId == jobCardId);
            }

            return cachedAssignment;
        }

        /// <summary>
        /// Shared by both load error handlers. It ends loading and hides the floating alert before
        /// logging.
        /// </summary>
        private void FinishLoading(Exception error)
        {
            IsDone = true;
            IsBusy = false;
            ShowFloatingAlert = false;
            Log.Error(error);
        }

        /// <summary>
        /// Failure handler for actions such as apply, accept and PWO replies. Only a 400 whose
        /// error body code is defined in ErrorResponseCodes and equals JobApplyInactive gets
        /// special handling: an inactive-job flow plus error tracking. Every other error goes to
        /// the base HandleApiError.
        /// </summary>
        protected async void OnPostApiError(Exception error, LanveDor.Services.Analytics.ModalTitle title = LanveDor.Services.Analytics.ModalTitle.None)
        {
            IsDone = true;
            IsBusy = false;
            ShowFloatingAlert = false;

            if (error is ApiException apiError && apiError.StatusCode == HttpStatusCode.BadRequest)
            {
                var response = apiError.GetErrorResponse();
                if (response != null && Enum.IsDefined(typeof(ErrorResponseCodes), response.Code))
                {
                    ErrorResponseCodes errorEnum = (ErrorResponseCodes)response.Code;
                    if (errorEnum == ErrorResponseCodes.JobApplyInactive)
                    {
                        // Job no longer active.
                        string errorReason = apiError.InnerException?.Message ?? apiError.Message;
                        Services.Analytics.ErrorType errorType = Services.Analytics.ErrorType.ApiError;

                        // Callers in this class pass no title, so the default None reaches the
                        // switch. No modal shows, and only the back navigation with refresh
                        // happens.
                        await ShowInactiveReportMessage(title);

                        // Track error so we know how often this occurs
                        var user = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                        SegmentAnalytics.TrackError(user, Page, apiError.Uri, errorReason, errorType, apiError.StatusCode);
                        return;
                    }
                }
            }

            base.HandleApiError(error, true);
        }

        /// <summary>
        /// Shows the no-show or report-late modal that matches the title, then always goes back
        /// with ShouldRefresh. Any other title skips the modal.
        /// </summary>
        private async Task ShowInactiveReportMessage(LanveDor.Services.Analytics.ModalTitle title)
        {
            try
            {
                switch (title)
                {
                    case LanveDor.Services.Analytics.ModalTitle.AssignmentInactiveNoShow:
                        await ModalService.DisplayAssignmentInactiveNoShowModalAsync();
                        break;
                    case LanveDor.Services.Analytics.ModalTitle.AssignmentInactiveReportLate:
                        await ModalService.DisplayAssignmentInactiveReportLateModalAsync();
                        break;
                    default:
                        break;
                }

                NavigationParameters navParams = new NavigationParameters();
                navParams.Add("ShouldRefresh", true);
                NavigationService.GoBackAsync(navParams, true);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Recommended jobs get the matched colour, pin and Apply text. The match number comes from
        /// the card, or from the value already shown when the card was reused.
        /// </summary>
        private async void OnRecommendedJobLoaded(RecommendedJobDetails job, string matchNumberText)
        {
            try
            {
                IsMatchedJobDetails = true;
                HasJobDetailsButtons = false;
                JobTypeColor = Colors.MatchedJob;
                JobTypeColor_Transparent = Color.FromRgba(JobTypeColor.R, JobTypeColor.G, JobTypeColor.B, .3);
                jobTypePinIcon = PinIcon.MatchedFocused;

                JobCardViewModel jobCard = new JobCardViewModel(job, true);
                ApplyButtonText = GetString("Apply", IsAndroid);
                MatchNumber = matchNumberText;
                PostedTime = jobCard.PostedTime;

                OnJobLoaded(jobCard);
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                await HandleJobFailedToLoad();
            }
        }

        /// <summary>
        /// Checks the remaining openings first, and with none left it goes back without loading
        /// anything. A PWO offer is first filled as a normal offer, then OnPWOLoaded overrides
        /// parts of it.
        /// </summary>
        private async Task OnOfferedJobLoaded(RecommendedJobDetails job)
        {
            try
            {
                var validPositions = await ValidateJobPositionsRemaining(job.PositionsRemaining);
                if (!validPositions)
                {
                    await NavigationService.GoBackAsync(null, true);
                    return;
                }

                IsMatchedJobDetails = false;
                HasJobDetailsButtons = true;
                JobTypeColor = Colors.JobOffer;
                JobTypeColor_Transparent = Color.FromRgba(JobTypeColor.R, JobTypeColor.G, JobTypeColor.B, .3);
                jobTypePinIcon = PinIcon.OfferFocused;
                LeftButtonText = GetString("Decline", IsAndroid);
                RightButtonText = GetString("Accept", IsAndroid);
                LeftButtonCommand = new DelegateCommand(DeclineOfferClick);
                RightButtonCommand = new DelegateCommand(AcceptOfferClick);

                Company = job.Company;
                // For offers the location section shows only the company name. A null directions
                // button text removes its label.
                JobLocation = job.Company;
                IsJobLocationVisible = JobLocation.IsNotEmpty();
                DirectionsButtonText = null;
                startTime = job.ShiftStart;

                HasOpenings = true;
                // Example: 3 remaining uses the openings format with 3, exactly 1 uses the
                // single-opening text, and anything else uses the no-openings text.
                if (job.PositionsRemaining > 1)
                {
                    Openings = GetFormattedString("XOpeningsFormat", job.PositionsRemaining);
                }
                else if (job.PositionsRemaining == 1)
                {
                    Openings = GetString("OneOpening");
                }
                else
                {
                    Openings = GetString("NoOpenings");
                }

                MatchNumber = GetString("JobOffer", IsAndroid);
                JobCardViewModel jobCard = new JobCardViewModel(job, true);
                PostedTime = jobCard.PostedTime;

                OnJobLoaded(jobCard);

                // Runs after OnJobLoaded, so the PWO visibility, text and button settings win over
                // the shared ones.
                if (job.OfferType == OfferType.PWO)
                {
                    OnPWOLoaded(job);
                }
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                await HandleJobFailedToLoad();
            }
        }

        /// <summary>
        /// Turns an offer into the simpler PWO layout: one Details section with a generated
        /// sentence and interest buttons in place of accept and decline.
        /// </summary>
        private void OnPWOLoaded(RecommendedJobDetails job)
        {
            JobDescriptionTitle = GetString("Details");
            MatchNumber = GetString("WorkOpportunity");
            HasOpenings = false;
            IsJobLocationVisible = false;
            IsJobRequirementsVisible = false;
            IsEssentialFunctionsVisible = false;
            IsFirstDayVisible = false;
            IsShiftTimeVisible = false;
            IsWorkdaysVisible = false;
            IsTransitVisible = false;
            IsJobNumberVisible = false;
            IsSectionSeparatorVisible = false;
            IsJobDescriptionVisible = true;

            string shiftSentence = string.Empty;
            if (job.ShiftType != null)
            {
                var culture = UserProvider.CurrentUser.PreferredCulture;
                // SingleOrDefault throws if more than one configured shift type matches. The
                // exception reaches the caller's catch, which goes back with JobFailedToLoad.
                ShiftType shift = ConfigProvider.CurrentConfiguration.ShiftTypes?.SingleOrDefault(o => o.Type == job.ShiftType);
                if (shift != null)
                {
                    // The Spanish shift name is used only when the user's preferred culture equals
                    // the Spanish culture. Any other culture gets the English name.
                    shiftSentence = GetFormattedString("PWO_DetailsDescription_Shift", culture == Language.SPANISH.Culture ? shift.ShiftSpanish : shift.ShiftEnglish);
                }
            }

            // TypeDescription was just set by OnJobLoaded, so this must run after it. The start
            // date is formatted with the long date pattern "D".
            JobDescription = GetFormattedString("PWO_DetailsDescription", App.CurrentApp.Brand.Name, TypeDescription.ToLower(),
                job.Address.City, job.PayRate.ToCurrencyString(), shiftSentence, job.StartDate.ToLocalizedString("D"));
            LeftButtonText = GetString("NotInterested", IsAndroid);
            RightButtonText = GetString("Interested", IsAndroid);
            LeftButtonCommand = new DelegateCommand(NotInterestedPWOClick);
            RightButtonCommand = new DelegateCommand(InterestedPWOClick);

            var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.TrackPWODetailsViewed(user, job);
        }

        /// <summary>
        /// Accepting a PWO offer by JobId. On success it records analytics and goes back with
        /// PWOInterestedConfirmed and ShouldRefresh. An unsuccessful response shows the
        /// position-not-available alert. Exceptions go to OnPostApiError.
        /// </summary>
        private async void InterestedPWOClick()
        {
            IsBusy = true;
            try
            {
                var response = await JobRepository.AcceptOffer(JobId);
                // Busy is cleared before the analytics and navigation awaits, and again in finally
                // for the exception paths.
                IsBusy = false;
                if (response.Success)
                {
                    var navParams = new NavigationParameters
                    {
                        { "ShouldRefresh", true },
                        { "PWOInterestedConfirmed", true }
                    };
                    await TrackAcceptPWO(currentJob as RecommendedJobDetails);
                    await NavigationService.GoBackAsync(navParams, true);

                    return;
                }
                await DisplayPositionNotAvailable();
            }
            catch (Exception ex)
            {
                OnPostApiError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Rejects the PWO offer by JobId with a null second argument. On success it records the
        /// decline and goes back with ShouldRefresh. Otherwise it shows the position-not-available
        /// alert.
        /// </summary>
        private async void NotInterestedPWOClick()
        {
            IsBusy = true;

            try
            {
                var response = await JobRepository.RejectOffer(JobId, null);
                IsBusy = false;

                if (response.Success)
                {
                    var navParams = new NavigationParameters
                    {
                        { "ShouldRefresh", true }
                    };

                    await TrackDeclinePWO(currentJob as RecommendedJobDetails);
                    await NavigationService.GoBackAsync(navParams, true);

                    return;
                }
                await DisplayPositionNotAvailable();
            }
            catch (Exception ex)
            {
                OnPostApiError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Shared by the accept and PWO replies when the server reports no success. It shows the
        /// alert, then goes back with ShouldRefresh.
        /// </summary>
        private async Task DisplayPositionNotAvailable()
        {
            await ModalService.DisplayPositionNotAvailableAlertAsync();

            var navParams = new NavigationParameters
            {
                 { "ShouldRefresh", true }
            };

            await NavigationService.GoBackAsync(navParams, true);
        }

        /// <summary>
        /// Fills the fields common to every kind of job, then ends the loading state. Each
        /// visibility flag follows whether its text is non-empty, with the extra rules noted below.
        /// </summary>
        private void OnJobLoaded(JobCardViewModel jobCard)
        {
            JobId = jobCard.JobId;
            currentJob = jobCard.Job;
            // Must come after the caller chose jobTypePinIcon, because the pin copies the icon
            // here.
            SetMapPosition(jobCard);

            JobTitle = jobCard.JobTitle;
            DistanceFromHome = jobCard.DistanceFromHome;
            JobSubTitle = jobCard.Duration;
            TypeDescription = jobCard.TypeDescription;
            IsTypeDescriptionVisible = TypeDescription.IsNotEmpty();
            HourRate = jobCard.HourRate;

            JobDescription = jobCard.Description;
            IsJobDescriptionVisible = JobDescription.IsNotEmpty();

            JobRequirements = jobCard.Requirements;
            EssentialFunctions = jobCard.Job.EssentialFunctions;
            IsJobRequirementsVisible = JobRequirements.IsNotEmpty();
            // Essential functions stay hidden for Past and Interview cards even when the list has
            // items.
            IsEssentialFunctionsVisible = EssentialFunctions?.Length > 0
                && jobCard.Type != CardType.Past
                && jobCard.Type != CardType.Interview;

            FirstDayDetail = jobCard.FirstDay;
            // Example: a first day ending at 17:00 on a given date stays visible until midnight at
            // the end of that date in local time. A card with no end date shows the first day
            // whenever its text is present.
            IsFirstDayVisible = (jobCard.FirstDay.IsNotEmpty()
                && (jobCard.FirstDayEnd == default(DateTime)
                    || jobCard.FirstDayEnd.Date.AddDays(1) > DateTime.Now));

            ShiftTimeDetail = jobCard.ShiftTime;
            IsShiftTimeVisible = jobCard.ShiftTime.IsNotEmpty();

            WorkdaysDetail = jobCard.Workdays;
            IsWorkdaysVisible = WorkdaysDetail.IsNotEmpty();

            TransitDetail = jobCard.Transit;
            IsTransitVisible = TransitDetail.IsNotEmpty();

            BrandPhoneTitle = App.CurrentApp.Brand.Name;

            var configuration = ConfigProvider.CurrentConfiguration;
            var user = UserProvider.CurrentUser;
            // The configured phone number takes priority. The user's branch phone is only used
            // when the configured one is empty.
            string phoneNumber = configuration.SasPhoneNumber.IsNotEmpty() ? configuration.SasPhoneNumber : user.BranchPhoneNumber;
            BrandPhoneDetail = phoneNumber;
            IsBrandPhoneVisible = BrandPhoneDetail.IsNotEmpty();

            // A card with no id, title or description, such as the blank model ClearViewModel
            // passes, hides the brand phone and the footer buttons.
            if ((this.JobId == null) && (this.JobTitle == null) && (this.JobDescription == null))
            {
                IsBrandPhoneVisible = false;
                HasJobDetailsButtons = false;
            }
            // The brand contact shows its number as its detail line.
            BrandContact = new JobContactViewModel
            {
                Name = BrandPhoneTitle,
                PhoneNumber = BrandPhoneDetail,
                Detail = BrandPhoneDetail,
            };

            JobNumberDetail = jobCard.JobNumber;
            IsJobNumberVisible = JobNumberDetail.IsNotEmpty();

            HasApplied = jobCard.Applied;

            // Favourite state is only fetched when the ShowFavoriteJobs feature is enabled.
            if (FeatureToggleRegistry.ContainsEnabled(LanveDor.Utils.Feature.ShowFavoriteJobs))
            {
                GetCurrentUserFavouriteJobs();
            }

            IsDone = true;
            IsBusy = false;
        }

        /// <summary>
        /// Goes back with the failing card id under JobFailedToLoad, without a ShouldRefresh key.
        /// </summary>
        private async Task HandleJobFailedToLoad()
        {
            var navParams = new NavigationParameters
             {
                { "JobFailedToLoad",jobCardId }
             };

            await NavigationService.GoBackAsync(navParams, true);
        }

        /// <summary>
        /// Without an address, MapPosition and CustomMarkerPin keep the position taken from the job
        /// card in OnNavigatedTo, and the pin list is not rebuilt.
        /// </summary>
        private void SetMapPosition(JobCardViewModel jobCard)
        {
            if (jobCard.Job.Address != null)
            {
                MapPosition = new Position(jobCard.Job.Address.Lat, jobCard.Job.Address.Long);

                CustomPins = new List<CustomPin>{
                    new CustomPin {
                        Icon = jobTypePinIcon,
                        Address = jobCard.Job.Address,
                        Id = jobCard.Job.Id,
                        Number = jobCard.Job.Number,
                        JobTitle = jobCard.JobTitle,
                        JobCompany = jobCard.Job.Company
                    }
                };

                CustomMarkerPin = new Position(jobCard.Job.Address.Lat, jobCard.Job.Address.Long);
            }
        }

        /// <summary>
        /// Does nothing once HasApplied is true. Busy is cleared by OnApplySuccess or by
        /// OnPostApiError. The applied event is recorded for analytics after any response that did
        /// not throw, even one without Success.
        /// </summary>
        private async void ApplyButtonClick()
        {
            if (!HasApplied)
            {
                IsBusy = true;
                try
                {
                    var response = await JobRepository.Apply(JobId);
                    OnApplySuccess(response);

                    var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                    SegmentAnalytics.JOB_APPLIED(user, JobNumberDetail, JobTitle, FirstDayDetail, ShiftTimeDetail);
                }
                catch (Exception ex)
                {
                    OnPostApiError(ex);
                }
            }
        }

        /// <summary>
        /// Offers the supervisor and brand contacts in an action sheet and dials the one picked.
        /// Analytics record the phone icon as the source. Cancelling, or any text that matches
        /// neither item, does nothing.
        /// </summary>
        private async void CallButtonClick()
        {
            try
            {
                string supervisorItem = SupervisorContact?.Name;
                string brandItem = BrandContact?.Name;
                if (IsAndroid)
                {
                    // On Android each item also shows the contact's detail after an em dash.
                    supervisorItem = supervisorItem + " — " + SupervisorContact?.Detail;
                    brandItem = brandItem + " — " + BrandContact?.Detail;
                }

                // Without a supervisor contact only the brand item is listed.
                var options = SupervisorContact == null ? new[] { brandItem } : new[] { supervisorItem, brandItem };
                var itemPressed = await ModalService.DisplayCallContactsActionSheet(options);
                // The choice is matched by text, with the supervisor item checked first.
                if (itemPressed == supervisorItem && SupervisorContact != null)
                {
                    var userId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                    SegmentAnalytics.TrackCallContact(userId, "Job Details", Services.Analytics.CallContactCTA.PhoneIcon, Services.Analytics.ContactType.Supervisor, type);

                    CallSupervisor();
                }
                else if (itemPressed == brandItem && BrandContact != null)
                {
                    var user = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                    SegmentAnalytics.TrackCallContact(user, "Job Details", Services.Analytics.CallContactCTA.PhoneIcon, Services.Analytics.ContactType.SAS, type);

                    CallBrand();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void SupervisorClick()
        {
            CallSupervisor();
        }

        /// <summary>
        /// Dials only when a number exists, and records the outbound call with the supervisor
        /// detail, job title and id before dialling. Failures are logged.
        /// </summary>
        private void CallSupervisor()
        {

            if (SupervisorContact.PhoneNumber.IsNotEmpty())
            {
                try
                {
                    ActivityRepository.TrackOutboundCall(SupervisorContact.Detail, JobTitle, JobId);
                    CallContact(SupervisorContact.PhoneNumber);
                }
                catch (Exception exc)
                {
                    Log.Error(exc);
                }
            }
        }

        /// <summary>
        /// Brand call from the list row. Analytics record ListItem as the source, unlike the action
        /// sheet path.
        /// </summary>
        private void CallBrandClick()
        {
            var user = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
            SegmentAnalytics.TrackCallContact(user, "Job Details", Services.Analytics.CallContactCTA.ListItem, Services.Analytics.ContactType.SAS, type);

            CallBrand();
        }

        /// <summary>
        /// Dials the brand number only when one is present, after recording the call under the
        /// brand name.
        /// </summary>
        private void CallBrand()
        {
            if (BrandPhoneDetail.IsNotEmpty())
            {
                try
                {
                    ActivityRepository.TrackOutboundCall(App.CurrentApp.Brand.Name, JobTitle, JobId);
                    CallContact(BrandPhoneDetail);
                }
                catch (Exception exc)
                {
                    Log.Error(exc);
                }
            }
        }

        private void CallContact(string phoneNumber)
        {
            try
            {
                PhoneCallTask.MakePhoneCall(phoneNumber);
            }
            catch (Exception exc)
            {
                Log.Error(exc);
            }
        }

        private async void CloseButtonClick()
        {
            await NavigationService.GoBackAsync(null, true);
        }

        /// <summary>
        /// Clears busy whatever the response. On success it shows the snackbar, marks the job
        /// applied, publishes AppliedToJobEvent with the job id and records analytics. A response
        /// without Success changes nothing else.
        /// </summary>
        private void OnApplySuccess(RecommendedJobApplyResponse response)
        {
            try
            {
                IsBusy = false;
                if (response.Success)
                {
                    ShowAppliedAlert();
                    userJustApplied = true;
                    HasApplied = true;

                    EventAggregator.GetEvent<Events.AppliedToJobEvent>().Publish(currentJob.Id);
                    TrackApplyToJob(currentJob as RecommendedJobDetails);
                }
            }
            catch (Exception exc)
            {
                Log.Error(exc);
            }
        }

        private void ShowAppliedAlert()
        {
            DisplaySnackBar(GetString("YourJobApplicationHasBeenSubmitted"), "Ok", null, null, null, false, false,
                LanveDor.Services.Analytics.ModalTitle.None);
        }

        /// <summary>
        /// Opens the call-off reason page with the current job. When that flow comes back with
        /// CallOffConfirmed, OnNavigatedTo shows the confirmation snackbar.
        /// </summary>
        private async void NotComingButtonClick()
        {
            var navParams = new NavigationParameters
            {
                { "job", currentJob }
            };
            await NavigationService.SafeNavigateAsync("CallOffReasonListPage", navParams);
        }

        private async void RunningLateButtonClick()
        {
            var navParams = new NavigationParameters
            {
                { "job", currentJob },
                { "jobId", JobId }
            };
            await NavigationService.SafeNavigateAsync("LateComingPage", navParams);
        }

        /// <summary>
        /// Android creates the event straight away. Other platforms check calendar access first,
        /// with callbacks for granted, not yet asked, and denied.
        /// </summary>
        private void AddToCalendarClick()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                CreateEvent();
            }
            else
            {
                AddToCalendarTask.CheckAccess(CreateEvent, CalendarSoftAskPermission, OnCalendarAccessDenied);
            }
        }


        /// <summary>
        /// The soft-ask dialog is only shown on iOS. Its Allow button starts the real permission
        /// request.
        /// </summary>
        private void CalendarSoftAskPermission()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                ShowCalendarDialog = true;
            }
        }

        /// <summary>
        /// Hides the soft ask, then requests access, passing the brand name. Granting creates the
        /// event and denying shows the denied dialog.
        /// </summary>
        private void AllowCalendarClick()
        {
            ShowCalendarDialog = false;
            AddToCalendarTask.RequestAccess(BrandPhoneTitle, CreateEvent, OnCalendarAccessDenied, OnCalendarError);
        }

        private void CancelCalendarClick()
        {
            ShowCalendarDialog = false;
        }

        /// <summary>
        /// The title joins brand, the localized first-day text, job title and company with " - ".
        /// Example: brand B, title Forklift Operator and company C give "B - &lt;first day text&gt;
        /// - Forklift Operator - C". The analytics event is sent right after the request, before
        /// the success callback.
        /// </summary>
        private void CreateEvent()
        {
            try
            {
                string title = BrandPhoneTitle + " - " + GetString("FirstDay") + " - " + JobTitle + " - " + Company;
                var details = BuildEventDetails();
                AddToCalendarTask.CreateEvent(title, Location, FirstDayStart, FirstDayEnd, details, TimeSpan.FromHours(1), OnCalendarSuccess, OnCalendarError);

                var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.CALENDAR_EVENT_ADDED(user);
            }
            catch (Exception e)
            {
                HandleApiError(e, false);
            }
        }

        /// <summary>
        /// Builds one "* label: value" line per visible section, in a fixed order: report to,
        /// supervisor, brand phone, transit, parking, dress code, additional information. Hidden
        /// sections add nothing, so an all-hidden page gives an empty string.
        /// </summary>
        private string BuildEventDetails()
        {
            StringBuilder sb = new StringBuilder();
            string newLine = System.Environment.NewLine;
            string newReplace = ", ";

            if (IsReportToVisible)
            {
                sb.AppendLine("* " + GetString("ReportTo") + ": " + ReportTo);
            }
            if (IsSupervisorVisible)
            {
                // Line breaks in the supervisor text become ", " so the entry stays on one line.
                // Example: "Name\nPhone" becomes "Name, Phone".
                sb.AppendLine("* " + GetString("Supervisor") + ": " + Supervisor.Replace(newLine, newReplace));
            }
            if (IsBrandPhoneVisible)
            {
                sb.AppendLine("* " + BrandPhoneTitle + ": " + BrandPhoneDetail);
            }
            if (IsTransitVisible)
            {
                sb.AppendLine("* " + GetString("Transit") + ": " + TransitDetail);
            }
            if (IsParkingVisible)
            {
                sb.AppendLine("* " + GetString("Parking") + ": " + Parking);
            }
            if (IsDressCodeVisible)
            {
                sb.AppendLine("* " + GetString("DressCode") + ": " + DressCode);
            }
            if (IsAdditionalInfoVisible)
            {
                sb.AppendLine("* " + GetString("AdditionalInformation") + ": " + AdditionalInfo);
            }

            return sb.ToString();
        }

        private void OnCalendarSuccess()
        {
            //The success message is required, but only on iOS because Android handles the confirmation.
            if (Device.RuntimePlatform == Device.iOS)
            {
                // The localized device name fills the calendar success format.
                string iPhone = GetString("iPhone");
                DisplaySnackBar(string.Format(GetString("CalendarSuccessMessageFormat"), iPhone), "Ok", null, null, null, false, false,
                    LanveDor.Services.Analytics.ModalTitle.None);
            }
        }

        /// <summary>
        /// Fills the alert title and text before showing the denied dialog, so the dialog never
        /// appears with old text.
        /// </summary>
        private void OnCalendarAccessDenied()
        {
            CallAlertTitle = GetString("CalendarPermissionDeniedTitle");
            CallAlertText = GetString("CalendarPermissionDeniedMessage");
            ShowCalendarDeniedDialog = true;
        }

        private void OnCalendarError()
        {
        }

        /// <summary>
        /// Opens the map with the company, address, job id, number and title and a fixed page
        /// label, then records analytics. Failures are logged and nothing is shown to the user.
        /// </summary>
        private void GetDirectionsClick()
        {
            try
            {
                OpenMapTask.OpenMap(Company, Location, JobId, JobNumberDetail, JobTitle, Company, "Assignment Details");
                var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.DIRECTIONS_OPENED(user);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        // Offer Buttons
        private async void DeclineOfferClick()
        {
            // Declining happens on its own page. When that page returns UserDeclinedOffer,
            // OnNavigatedTo goes straight back with ShouldRefresh.
            Log.Trace(this);
            NavigationParameters navigationParams = new NavigationParameters
            {
                { "job", currentJob }
            };
            await NavigationService.SafeNavigateAsync("DeclineOfferPage", navigationParams, true);
        }

        private async void AcceptOfferClick()
        {
            Log.Trace(this);
            // The start-time wording is used only when the offer had a shift start. Both formats
            // include the company and the first day text.
            string message = startTime.IsNotEmpty() ? GetFormattedString("ConfirmAssignmentBodyWithStartTimeFormat", Company, FirstDayDetail, startTime) : GetFormattedString("ConfirmAssignmentBodyFormat", Company, FirstDayDetail);
            // Nothing happens unless the user confirms.
            if (await ModalService.DisplayConfirmAssignmentAlertAsync(message))
            {
                IsBusy = true;
                try
                {
                    var response = await JobRepository.AcceptOffer(JobId);
                    IsBusy = false;

                    if (response.Success)
                    {
                        TrackAcceptJob(currentJob as RecommendedJobDetails);
                        // Keeps the new assignment id for ReloadAssignment, which runs from either
                        // popup button.
                        offerAssignmentId = response.AssignmentId;

                        // Clears the offer layout and switches to the assignment layout behind the
                        // popup. The flag is set after this call so the blank reload cannot reset
                        // it.
                        ClearViewModel();
                        userAcceptedOffer = true;
                        // The page behind the popup is made not accessible until ReloadAssignment
                        // runs.
                        MakeParentLayoutAccessible = false;
                        var popup1 = new CustomAlertDialog
                        {
                            AlertType = LanveDor.Services.Analytics.ModalTitle.JobCongrats,
                            TapOutsideClosesAlert = VisualDesign.IsAndroid,
                            Title = GetString("CongratsOnTheJob"),
                            Message = GetString("CongratsBody"),
                            PositiveTextKey = "GotIt",
                            Image = (FileImageSource)"handshake",
                            PositiveButtonCommand = ReloadAssignmentCommand,
                            NegativeButtonCommand = ReloadAssignmentCommand
                        };

                        // The method returns once the popup is pushed. The assignment reload only
                        // happens when a popup button runs ReloadAssignmentCommand.
                        await PopupNavigation.Instance.PushAsync(popup1);

                        return;
                    }
                    await DisplayPositionNotAvailable();
                }
                catch (Exception ex)
                {
                    OnPostApiError(ex);
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Records an accepted offer. Pay is rounded to two places (15.456 becomes 15.46). Posting
        /// age and offer length fall back to 0 when the job cannot compute them from server time.
        /// </summary>
        private void TrackAcceptJob(RecommendedJobDetails job)
        {
            var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            var parameters = new Services.Models.Segment.AcceptJobParams
            {
                user_ID = user,
                jobId = job.JobId,
                jobTitle = job.JobTitle,
                company = job.Company,
                payRate = (double)Math.Round(job.PayRate, 2),
                employmentType = job.EmploymentType.GetDescription(),
                distance = job.Distance,
                postingAge = job.GetPostingAgeDays(ServerInfoProvider.UtcServerTime) ?? 0,
                employeeTier = job.EmployeeTier,
                jobTier = job.JobTier,
                highPriority = job.Priority,
                number = job.Number,
                sisterBrandName = job.SisterBrandName,
                dateFetched = job.DateFetched,
                offerAcceptLengthSeconds = job.GetOfferLengthSeconds(ServerInfoProvider.UtcServerTime) ?? 0
            };

            SegmentAnalytics.TrackAcceptJob(parameters);
        }

        /// <summary>
        /// Records an application. When the server time is earlier than MIN_DATE, the device UTC
        /// clock is used for posting age instead.
        /// </summary>
        private void TrackApplyToJob(RecommendedJobDetails job)
        {
            var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            var parameters = new Services.Models.Segment.ApplyToJobParams
            {
                user_ID = user,
                jobId = job.JobId,
                payRate = (double)Math.Round(job.PayRate, 2),
                employmentType = job.EmploymentType.GetDescription(),
                distance = job.Distance,
                postingAge = job.GetPostingAgeDays(ServerInfoProvider.UtcServerTime < DateTimeExtensions.MIN_DATE ? DateTime.UtcNow : ServerInfoProvider.UtcServerTime) ?? 0,
                employeeTier = job.EmployeeTier,
                jobTier = job.JobTier,
                highPriority = job.Priority,
                number = job.Number,
                dateFetched = job.DateFetched
            };

            SegmentAnalytics.TrackApplyToJob(parameters);
        }

        /// <summary>
        /// Records a PWO acceptance. The city, state and zip may be null when the job has no
        /// address. The offer length uses server time with no fallback clock.
        /// </summary>
        private async Task TrackAcceptPWO(RecommendedJobDetails job)
        {
            var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            var parameters = new Services.Models.Segment.AcceptPwoParams
            {
                user_ID = user,
                jobId = job.JobId,
                jobTitle = job.JobTitle,
                shiftNumber = job.ShiftType,
                employmentType = job.EmploymentType.GetDescription(),
                duration = job.JobDuration,
                number = job.Number,
                payRate = (double)Math.Round(job.PayRate, 2),
                distance = job.Distance,
                city = job.Address?.City,
                state = job.Address?.State,
                zip = job.Address?.Zip,
                postingAge = job.GetPostingAgeDays(ServerInfoProvider.UtcServerTime < DateTimeExtensions.MIN_DATE ? DateTime.UtcNow : ServerInfoProvider.UtcServerTime) ?? 0,
                pwoAcceptLength = job.GetOfferLengthSeconds(ServerInfoProvider.UtcServerTime) ?? 0,
            };

            await SegmentAnalytics.TrackAcceptPWO(parameters);
        }

        /// <summary>
        /// Records a PWO decline with the same fields as the acceptance, with the length reported
        /// as the decline length.
        /// </summary>
        private async Task TrackDeclinePWO(RecommendedJobDetails job)
        {
            var user = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            var parameters = new Services.Models.Segment.DeclinePwoParams
            {
                user_ID = user,
                jobId = job.JobId,
                jobTitle = job.JobTitle,
                shiftNumber = job.ShiftType,
                employmentType = job.EmploymentType.GetDescription(),
                duration = job.JobDuration,
                number = job.Number,
                payRate = (double)Math.Round(job.PayRate, 2),
                distance = job.Distance,
                city = job.Address?.City,
                state = job.Address?.State,
                zip = job.Address?.Zip,
                postingAge = job.GetPostingAgeDays(ServerInfoProvider.UtcServerTime < DateTimeExtensions.MIN_DATE ? DateTime.UtcNow : ServerInfoProvider.UtcServerTime) ?? 0,
                pwoDeclineLength = job.GetOfferLengthSeconds(ServerInfoProvider.UtcServerTime) ?? 0
            };

            await SegmentAnalytics.TrackDeclinePWO(parameters);
        }

        /// <summary>
        /// Loads the assignment created by the accepted offer and shows it with the assignment
        /// handler. Awaiting the observable takes its last value. Errors take the generic load
        /// error path, which goes back with ShouldRefresh.
        /// </summary>
        private async void ReloadAssignment()
        {
            IsBusy = true;
            MakeParentLayoutAccessible = true;

            try
            {
                var jobDetails = await JobRepository.GetAssignmentDetails(offerAssignmentId);

                OnAssignedJobLoaded(jobDetails);
            }
            catch (Exception ex)
            {
                OnGetApiError(ex);
            }
        }

        /// <summary>
        /// Sends JobId to the user provider, then reads the favourites again so FavoriteJobEvent
        /// reports the new state. Busy is cleared in finally.
        /// </summary>
        private async Task FavouriteClick()
        {
            IsBusy = true;
            try
            {
                await UserProvider.SetCurrentUserFavouriteJobs(JobId);
                GetCurrentUserFavouriteJobs();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Skipped in demo mode. The subscription is made on the main thread and observed on that
        /// context, so GetFavoriteJobs runs there. Busy is cleared right after subscribing, not
        /// when the result arrives.
        /// </summary>
        private void GetCurrentUserFavouriteJobs()
        {
            try
            {
                if (!(App.CurrentApp.Resolve<Environment.IApplicationStateManager>().IsInDemoMode))
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        UserProvider.GetCurrentUserFavouriteJobs().ObserveOn(SynchronizationContext.Current)
                        .Subscribe(GetFavoriteJobs, OnApiError);
                        IsBusy = false;
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Only the first response entry's job ids are checked. Example: a first entry containing
        /// JobId publishes true, and an entry without it or an empty list publishes false.
        /// </summary>
        private void GetFavoriteJobs(List<FavoriteJobResponse> result)
        {
            if (result.Any())
            {
                if (result[0].jobIds.Contains(JobId))
                {
                    EventAggregator.GetEvent<Events.FavoriteJobEvent>().Publish(true);
                }
                else
                {
                    EventAggregator.GetEvent<Events.FavoriteJobEvent>().Publish(false);
                }
            }
            else
            {
                EventAggregator.GetEvent<Events.FavoriteJobEvent>().Publish(false);
            }
        }

        private async void ShareClick()
        {
        }

        /// <summary>
        /// Resets the page to a blank assignment layout by running the assignment handler on an
        /// empty model. The subtitle and type description are cleared afterwards because that
        /// handler's OnJobLoaded call just set them from the blank card.
        /// </summary>
        private void ClearViewModel()
        {
            HasOpenings = false;
            Openings = null;
            OnAssignedJobLoaded(new AssignedJobDetails());
            JobSubTitle = string.Empty;
            TypeDescription = string.Empty;
        }

        /// <summary>
        /// Returns false after showing the position-not-available alert when the count is 0 or
        /// negative. Example: 0 or -1 gives false, and 1 gives true.
        /// </summary>
        private async Task<bool> ValidateJobPositionsRemaining(int positionsRemaining)
        {
            if (positionsRemaining <= 0)
            {
                await ModalService.DisplayPositionNotAvailableAlertAsync();
                return false;
            }
            return true;
        }

    }
}
