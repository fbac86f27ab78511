/*
 * Backs the interview details screen. OnNavigatedTo reads the navigation parameters and, when a
 * refresh is due, fetches the interview through the scheduling repository with an Rx pipeline that
 * hands the result back on the UI context. OnInterviewLoaded then fills the bindable properties:
 * texts, map pin, calendar label, brand phone and the action bars. Bound DelegateCommands call the
 * scheduling repository (check-in, running late, not coming), the phone, calendar and map tasks,
 * or navigate away, and most success paths go back with ShouldRefresh set to true. The three popup
 * flags share the backdrop through TogglePopup and OnPropertyChanged, and HandleBackButton closes
 * the top overlay before leaving. The commands read interviewId and the interview card directly,
 * so OnNavigatedTo must have set them first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Polly;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Environment;
using LanveDor.Services.Models.Enums;
using LanveDor.Services.Repositories;
using LanveDor.Services.Providers;
using System.Net;
using Xamarin.Forms.Maps;
using LanveDor.Common;
using System.Reactive.Linq;
using System.ComponentModel;
using LanveDor.ViewModels;
using System.Net.Http;
using System.Threading.Tasks;
using LanveDor.Controls.Effects;
using Refit;
using System.Threading;

namespace LanveDor
{
    /// <summary>
    /// Implements IBackButtonAware so that HandleBackButton intercepts the hardware back button
    /// before the page itself is popped.
    /// </summary>
    public class InterviewDetailsPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
    {
        /// <summary>
        /// Exposed through MaxMapZoom as a nullable double so the map view can bind to it.
        /// </summary>
        const double MAX_MAP_ZOOM = 2;
        /// <summary>
        /// UpdateNumberClick rejects any entry whose cleaned, trimmed form is not exactly this many
        /// characters long. For example, a nine-character result sets PhoneError and no request is
        /// sent.
        /// </summary>
        const int PHONE_LENGTH = 10;

        readonly ISchedulingRepository schedulingRepository;
        readonly IPhoneCallTask phoneCallTask;
        readonly IAddToCalendarTask addToCalendarTask;
        readonly IOpenMapTask openMapTask;
        readonly IActivityRepository activityRepository;
        readonly IConfigProvider configProvider;
        readonly IServerInfoProvider serverInfoProvider;
        readonly IBrand brand;
        readonly IApplicationStateManager applicationStateManager;

        Position mapPosition;
        string appointmentTime;
        string title;

        string crossBrandDescription;
        bool isCrossBrandAssignment;

        string description;
        bool isDescriptionVisible;

        string distanceFromHome;
        string subTitle;

        string transitDetail;
        bool isTransitVisible;

        string brandPhoneTitle;
        string brandPhoneDetail;
        bool isBrandPhoneVisible;

        bool isDone;
        
        string callAlertTitle;

        string location;
        string parking;
        string dressCode;
        bool isLocationVisible;
        bool isParkingVisible;
        bool isDressCodeVisible;
        bool showCalendarDialog;

        Color indicatorColor;

        bool showCalendarDeniedDialog;

        bool showFloatingAlert;

        string directionsButtonText;

        List<CustomPin> customPins;

        string addToCalendarButtonText;

        JobContactViewModel brandContact;

        string callAlertText;

        bool isImHerePopupVisible;
        bool keepParentScreenVisibleToAccessibility;
        bool isRunningLatePopupVisible;
        bool isNotComingPopupVisible;
        bool isBackdropVisible;
        bool isActionBarVisible;
        bool isActionBarInitialVisible;
        bool isPhoneActionBarVisible;
        bool isPhoneActionBarInitialVisible;
        /// <summary>
        /// Set either from the "interviewId" navigation parameter or from the Id of a passed
        /// interview card. Every repository call, every navigation to a child page and the call
        /// tracking use it as the key.
        /// </summary>
        string interviewId;
        /// <summary>
        /// Starts as the card passed in navigation and is replaced by a freshly built card once the
        /// details load. GetDirectionsClick, RunningLateClick and both cancel paths read it
        /// directly.
        /// </summary>
        InterviewCardViewModel interview;
        bool isDateAndTimeVisible;
        string dateAndTime;
        /// <summary>
        /// Re-entry guard for TogglePopup. It stays true for the whole delay window, and any toggle
        /// requested during that window is dropped rather than queued.
        /// </summary>
        bool isAnimating;
        bool isAvailable;
        string runningLateSelectedOption;
        bool isRunningLateConfirmEnabled;
        LatePickerViewModel selectedLateItem;
        bool isInterviewScheduledModalVisible;
        string interviewScheduledText;
        string interviewMethodText;
        string instructionText;
        bool isUpdateMyNumberPopupVisible;
        string newCellPhoneNumber;
        /// <summary>
        /// Holds the number as it was set. The public getter formats it on every read, so bindings
        /// and the update dialog only see the formatted form.
        /// </summary>
        string cellPhoneNumber;
        bool phoneError;
        bool isUpdateMyNumberButtonVisible;

        /// <summary>
        /// The dependencies are stored first and every command is wired to its handler. The user's
        /// current number is then copied in so the update-number dialog has a starting value before
        /// any interview loads.
        /// </summary>
        public InterviewDetailsPageViewModel(
            INavigationService navigationService,
            ISchedulingRepository schedulingRepository,
            IPhoneCallTask phoneCallTask,
            IAddToCalendarTask addToCalendarTask,
            IOpenMapTask openMapTask,
            IActivityRepository activityRepository,
            IConfigProvider configProvider,
            IUserProvider userProvider,
            IServerInfoProvider serverInfoProvider,
            IBrand brand,
            IApplicationStateManager applicationStateManager) : base(navigationService, userProvider)
        {
            this.schedulingRepository = schedulingRepository;
            this.phoneCallTask = phoneCallTask;
            this.addToCalendarTask = addToCalendarTask;
            this.openMapTask = openMapTask;
            this.activityRepository = activityRepository;
            this.configProvider = configProvider;
            this.serverInfoProvider = serverInfoProvider;
            this.brand = brand;
            this.applicationStateManager = applicationStateManager;

            AddToCalendarCommand = new DelegateCommand(AddToCalendarClick);
            GetDirectionsCommand = new DelegateCommand(GetDirectionsClick);
            CloseButtonCommand = new DelegateCommand(CloseButtonClick);
            CallButtonCommand = new DelegateCommand(CallButtonClick);
            CallBrandCommand = new DelegateCommand(CallBrandClick);
            AllowCalendarCommand = new DelegateCommand(AllowCalendarClick);
            CancelCalendarCommand = new DelegateCommand(CancelCalendarClick);
            ImHereCommand = new DelegateCommand(ImHereClick);
            RunningLateCommand = new DelegateCommand(RunningLateClick);
            NotComingCommand = new DelegateCommand(NotComingClick);
            BackdropCommand = new DelegateCommand(BackdropClick);
            CancelInterviewCommand = new DelegateCommand(CancelInterviewClick);
            CancelAndRescheduleCommand = new DelegateCommand(CancelAndRescheduleClick);
            CheckInCommand = new DelegateCommand(CheckInCommandClick);
            RunningLateConfirmCommand = new DelegateCommand(RunningLateConfirmClick);
            ShowUpdateNumberCommand = new DelegateCommand(ShowUpdateNumberDialogClick);
            UpdateNumberCommand = new DelegateCommand(UpdateNumberClick);
            DontUpdateCommand = new DelegateCommand(DontUpdateClick);

            var user = UserProvider.CurrentUser;
            // If there is no current user, the null-conditional chain yields null, the comparison
            // with true fails, and the field gets an empty string.
            CellPhoneNumber = user?.CellPhoneNumber.IsNotEmpty() == true ? UserProvider.CurrentUser?.CellPhoneNumber : string.Empty;
        }

        public override string Page => "Interview Details";

        /// <summary>
        /// Set from the loaded card. It drives IsAvailable, the calendar event and the
        /// scheduled-interview text.
        /// </summary>
        public DateTime StartTime { get; private set; }

        public DateTime EndTime { get; private set; }

        /// <summary>
        /// Passed unchanged to both the calendar task and the map task. It stays null until an
        /// interview has loaded.
        /// </summary>
        public Address Address { get; set; }

        public Color IndicatorColor
        {
            get => indicatorColor;
            set => SetProperty(ref indicatorColor, value);
        }

        public Position MapPosition
        {
            get => mapPosition;
            set => SetProperty(ref mapPosition, value);
        }

        public string AppointmentTime
        {
            get => appointmentTime;
            set => SetProperty(ref appointmentTime, value);
        }

        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public string CrossBrandDescription
        {
            get => crossBrandDescription;
            set => SetProperty(ref crossBrandDescription, value);
        }

        public bool IsCrossBrandAssignment
        {
            get => isCrossBrandAssignment;
            set => SetProperty(ref isCrossBrandAssignment, value);
        }

        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        public bool IsDescriptionVisible
        {
            get => isDescriptionVisible;
            set => SetProperty(ref isDescriptionVisible, value);
        }

        public string DistanceFromHome
        {
            get => distanceFromHome;
            set => SetProperty(ref distanceFromHome, value);
        }

        public string SubTitle
        {
            get => subTitle;
            set => SetProperty(ref subTitle, value);
        }

        public string DateAndTime
        {
            get => dateAndTime;
            set => SetProperty(ref dateAndTime, value);
        }

        public bool IsDateAndTimeVisible
        {
            get => isDateAndTimeVisible;
            set => SetProperty(ref isDateAndTimeVisible, value);
        }

        public string TransitDetail
        {
            get => transitDetail;
            set => SetProperty(ref transitDetail, value);
        }

        public bool IsTransitVisible
        {
            get => isTransitVisible;
            set => SetProperty(ref isTransitVisible, value);
        }

        public string BrandPhoneTitle
        {
            get => brandPhoneTitle;
            set => SetProperty(ref brandPhoneTitle, value);
        }

        public string BrandPhoneDetail
        {
            get => brandPhoneDetail;
            set => SetProperty(ref brandPhoneDetail, value);
        }

        public bool IsBrandPhoneVisible
        {
            get => isBrandPhoneVisible;
            set => SetProperty(ref isBrandPhoneVisible, value);
        }

        public bool ShowCalendarDialog
        {
            get => showCalendarDialog;
            set => SetProperty(ref showCalendarDialog, value);
        }

        public string CallAlertTitle
        {
            get => callAlertTitle;
            set => SetProperty(ref callAlertTitle, value);
        }

        public string CallAlertText
        {
            get => callAlertText;
            set => SetProperty(ref callAlertText, value);
        }

        public bool IsDone
        {
            get => isDone;
            set => SetProperty(ref isDone, value);
        }

        public string Location
        {
            get => location;
            set => SetProperty(ref location, value);
        }

        public string Parking
        {
            get => parking;
            set => SetProperty(ref parking, value);
        }

        public string DressCode
        {
            get => dressCode;
            set => SetProperty(ref dressCode, value);
        }

        public JobContactViewModel BrandContact
        {
            get => brandContact;
            set => SetProperty(ref brandContact, value);
        }

        public bool IsLocationVisible
        {
            get => isLocationVisible;
            set => SetProperty(ref isLocationVisible, value);
        }

        public bool IsParkingVisible
        {
            get => isParkingVisible;
            set => SetProperty(ref isParkingVisible, value);
        }

        public bool IsDressCodeVisible
        {
            get => isDressCodeVisible;
            set => SetProperty(ref isDressCodeVisible, value);
        }

        public string AddToCalendarButtonText
        {
            get => addToCalendarButtonText;
            set => SetProperty(ref addToCalendarButtonText, value);
        }

        public bool ShowCalendarDeniedDialog
        {
            get => showCalendarDeniedDialog;
            set => SetProperty(ref showCalendarDeniedDialog, value);
        }

        public List<CustomPin> CustomPins
        {
            get => customPins;
            set => SetProperty(ref customPins, value);
        }

        public double? MaxMapZoom => MAX_MAP_ZOOM;

        public string DirectionsButtonText
        {
            get => directionsButtonText;
            set => SetProperty(ref directionsButtonText, value);
        }

        public bool ShowFloatingAlert
        {
            get => showFloatingAlert;
            set => SetProperty(ref showFloatingAlert, value);
        }

        /// <summary>
        /// Opening this popup hides the parent screen from accessibility, and closing it shows the
        /// parent again. Because the same shared flag is written by the not-coming popup and the
        /// scheduled modal, the last setter to run wins.
        /// </summary>
        public bool IsImHerePopupVisible
        {
            get => isImHerePopupVisible;
            set
            {
                SetProperty(ref isImHerePopupVisible, value);
                KeepParentScreenVisibleToAccessibility = !value;
            }
        }

        public bool IsRunningLatePopupVisible
        {
            get => isRunningLatePopupVisible;
            set => SetProperty(ref isRunningLatePopupVisible, value);
        }

        public bool IsNotComingPopupVisible
        {
            get => isNotComingPopupVisible;
            set
            {
                SetProperty(ref isNotComingPopupVisible, value);
                KeepParentScreenVisibleToAccessibility = !value;
            }
        }

        public bool IsActionBarVisible
        {
            get => isActionBarVisible;
            set => SetProperty(ref isActionBarVisible, value);
        }

        public bool IsActionBarInitialVisible
        {
            get => isActionBarInitialVisible;
            set => SetProperty(ref isActionBarInitialVisible, value);
        }

        public bool IsPhoneActionBarVisible
        {
            get => isPhoneActionBarVisible;
            set => SetProperty(ref isPhoneActionBarVisible, value);
        }

        public bool IsPhoneActionBarInitialVisible
        {
            get => isPhoneActionBarInitialVisible;
            set => SetProperty(ref isPhoneActionBarInitialVisible, value);
        }

        public bool IsBackdropVisible
        {
            get => isBackdropVisible;
            set => SetProperty(ref isBackdropVisible, value);
        }

        public bool IsAvailable
        {
            get => isAvailable;
            set => SetProperty(ref isAvailable, value);
        }

        public bool IsRunningLateConfirmEnabled
        {
            get => isRunningLateConfirmEnabled;
            set => SetProperty(ref isRunningLateConfirmEnabled, value);
        }

        public string RunningLateSelectedOption
        {
            get => runningLateSelectedOption;
            set => SetProperty(ref runningLateSelectedOption, value);
        }

        public LatePickerViewModel SelectedLateItem
        {
            get => selectedLateItem;
            set => SetProperty(ref selectedLateItem, value);
        }

        public bool IsInterviewScheduledModalVisible
        {
            get => isInterviewScheduledModalVisible;
            set
            {
                SetProperty(ref isInterviewScheduledModalVisible, value);
                KeepParentScreenVisibleToAccessibility = !value;
            }
        }

        public string InterviewScheduledText
        {
            get => interviewScheduledText;
            set => SetProperty(ref interviewScheduledText, value);
        }

        public string InterviewMethodText
        {
            get => interviewMethodText;
            set => SetProperty(ref interviewMethodText, value);
        }

        public string InstructionText
        {
            get => instructionText;
            set => SetProperty(ref instructionText, value);
        }

        public bool IsUpdateMyNumberPopupVisible
        {
            get => isUpdateMyNumberPopupVisible;
            set => SetProperty(ref isUpdateMyNumberPopupVisible, value);
        }

        public string NewCellPhoneNumber
        {
            get => newCellPhoneNumber;
            set => SetProperty(ref newCellPhoneNumber, value);
        }

        /// <summary>
        /// The getter runs the raw field through PhoneMaskEffect.FormatPhone, so reading and then
        /// writing this property stores the formatted string.
        /// </summary>
        public string CellPhoneNumber
        {
            get => PhoneMaskEffect.FormatPhone(cellPhoneNumber);
            set => SetProperty(ref cellPhoneNumber, value);
        }

        public bool PhoneError
        {
            get => phoneError;
            set => SetProperty(ref phoneError, value);
        }

        public bool IsUpdateMyNumberButtonVisible
        {
            get => isUpdateMyNumberButtonVisible;
            set => SetProperty(ref isUpdateMyNumberButtonVisible, value);
        }
        /// <summary>
        /// Written by the three modal setters above and set back to true in OnInterviewLoaded, so a
        /// fresh load always exposes the parent screen again.
        /// </summary>
        public bool KeepParentScreenVisibleToAccessibility
        {
            get => keepParentScreenVisibleToAccessibility;
            set => SetProperty(ref keepParentScreenVisibleToAccessibility, value);
        }

        public DelegateCommand ApplyButtonCommand { get; private set; }

        public DelegateCommand AddToCalendarCommand { get; private set; }

        public DelegateCommand GetDirectionsCommand { get; private set; }

        public DelegateCommand CloseButtonCommand { get; private set; }

        public DelegateCommand CallButtonCommand { get; private set; }

        public DelegateCommand ShowUpdateNumberCommand { get; private set; }

        public DelegateCommand CallBrandCommand { get; private set; }

        public DelegateCommand AllowCalendarCommand { get; private set; }

        public DelegateCommand CancelCalendarCommand { get; private set; }

        /// <summary>
        /// The popup and interview-action commands are typed as ICommand rather than
        /// DelegateCommand, so bindings can execute them but cannot raise CanExecuteChanged.
        /// </summary>
        public ICommand ImHereCommand { get; private set; }

        public ICommand NotComingCommand { get; private set; }

        public ICommand RunningLateCommand { get; private set; }

        public ICommand BackdropCommand { get; private set; }

        public ICommand CancelInterviewCommand { get; private set; }

        public ICommand CancelAndRescheduleCommand { get; private set; }

        public ICommand CheckInCommand { get; private set; }

        public ICommand RunningLateConfirmCommand { get; private set; }

        public DelegateCommand UpdateNumberCommand { get; private set; }

        public DelegateCommand DontUpdateCommand { get; private set; }

        /// <summary>
        /// The page reloads only when a refresh is asked for, either explicitly or because a card
        /// with an id was passed. When the screen is returned to from a child page, the refresh
        /// flags can also pop one more page off the stack first.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // If neither key is present the method returns at once: IsBusy is untouched, nothing
            // is loaded and base.OnNavigatedTo is not called.
            if (!parameters.ContainsKey("interviewId") && !parameters.ContainsKey("interview"))
                return;

            Log.Trace(this);
            IsBusy = true;
            IsDone = false;

            // A missing key leaves the matching local false. For "interviewId", the lookup writes
            // straight into the field.
            parameters.TryGetValue("CallOffConfirmed", out bool callOffConfirmed);
            parameters.TryGetValue("ShouldRefresh", out bool shouldRefresh);
            parameters.TryGetValue("interviewId", out interviewId);
            parameters.TryGetValue("interviewSaved", out bool interviewSaved);
            parameters.TryGetValue("InterviewLateComing", out bool lateComing);
            try
            {
                // This case is reached when the late-coming page returns with both flags set. The
                // page passes ShouldRefresh along so the screen below also reloads.
                if (lateComing && shouldRefresh)
                {
                    NavigationParameters goBackAsyncParameters = new NavigationParameters
                    {
                        { "ShouldRefresh", true }
                    };

                    // Remove lateComing screen from navigation
                    NavigationService.GoBackAsync(goBackAsyncParameters, true);
                }

                // Same pattern for the cancellation flow started in CancelInterviewClick.
                // CallOffConfirmed is passed further back together with ShouldRefresh.
                if (callOffConfirmed && shouldRefresh)
                {
                    NavigationParameters goBackAsyncParameters = new NavigationParameters
                    {
                        { "ShouldRefresh", true },
                        { "CallOffConfirmed", true},
                    };

                    // Remove cancellation screen from navigation
                    NavigationService.GoBackAsync(goBackAsyncParameters, true);
                }

                // A passed card wins over a bare id. Its position is shown on the map right away,
                // and refresh is forced so the full details are always refetched from the server.
                if (parameters["interview"] is InterviewCardViewModel passedInterview)
                {
                    MapPosition = passedInterview.Position;
                    interviewId = passedInterview.Id;
                    interview = passedInterview;
                    if (interviewId.IsNotEmpty())
                    {
                        shouldRefresh = true;
                    }
                }

                // FromAsync starts the fetch on subscription, and ObserveOn posts the result and
                // the error callbacks to the current SynchronizationContext, so OnInterviewLoaded
                // updates bound properties on the UI thread.
                if (interviewId.IsNotEmpty() && shouldRefresh)
                {
                    Observable.FromAsync(() => GetInterview(interviewId))
                        .ObserveOn(SynchronizationContext.Current)
                        .Subscribe(
                            interview => OnInterviewLoaded(interview, interviewSaved),
                            ex =>
                            {
                                // A 404 or 400 from Refit is treated as a missing interview: the
                                // status is tracked and the not-found alert is shown, which then
                                // navigates back. Any other failure, Refit or not, goes to the
                                // shared OnApiError handler.
                                if (ex is ApiException refitEx)
                                {
                                    if (refitEx.StatusCode == HttpStatusCode.NotFound || refitEx.StatusCode == HttpStatusCode.BadRequest)
                                    {
                                        TrackStatusCode(refitEx.RequestMessage.RequestUri, refitEx.Message, refitEx.StatusCode);
                                        ShowInterviewNotFoundAlert();
                                    }
                                    else
                                    {
                                        OnApiError(ex);
                                    }
                                }
                                else
                                {
                                    OnApiError(ex);
                                }
                            });
                }

                // Only reached when nothing above threw. An exception skips the base call and goes
                // straight to OnApiError.
                base.OnNavigatedTo(parameters);
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
            finally
            {
                // The subscription is asynchronous, so these flags are reset as soon as the fetch
                // has been started, before the details actually arrive.
                IsBusy = false;
                IsDone = true;
            }
        }

        /// <summary>
        /// Thin wrapper that gives Observable.FromAsync and the post-check-in status refresh a
        /// single Task-returning entry point.
        /// </summary>
        async Task<Interview> GetInterview(string interviewId)
        {
            return await schedulingRepository.GetInterviewDetails(interviewId);
        }

        /// <summary>
        /// Rebuilds the card from the server model and copies its values into the bindable
        /// properties. It then picks the in-person or phone variant of the action bar and, when the
        /// interview was just saved, prepares the confirmation modal.
        /// </summary>
        void OnInterviewLoaded(Interview interview, bool interviewSaved)
        {
            var interviewCard = this.interview = new InterviewCardViewModel(interview, applicationStateManager);
            var config = configProvider.CurrentConfiguration;
            User user = UserProvider.CurrentUser;

            IndicatorColor = Colors.PrimaryBrand;
            Title = interviewCard.Title;
            AppointmentTime = interviewCard.PostedTime;
            DistanceFromHome = interviewCard.DistanceFromHome;
            SubTitle = interviewCard.Duration;
            Location = interviewCard.Address?.FullAddress;
            // Phone interviews never show the location row, even when the card carries an address.
            IsLocationVisible = Location.IsNotEmpty() && interview.InterviewMethod != InterviewMethod.Phone;
            DirectionsButtonText = GetString("GetDirections", IsAndroid);

            InterviewMethodText = interviewCard.StartText;
            // For phone interviews the current user's number is inserted into the localised
            // instruction format. OnPhoneUpdated later rewrites this text with the new number.
            InstructionText = interview.InterviewMethod == InterviewMethod.Phone ? string.Format(GetString("InstructionsTextPhone", false), user.CellPhoneNumber) : GetString("InstructionsText", false);

            Address = interviewCard.Address;
            SetMapPosition(interviewCard);
            // The label key depends on the platform, so the button names the platform's own
            // calendar.
            var calendarKey = VisualDesign.IsAndroid ? "AddToGoogleCalendar" : "AddToiPhoneCalendar";
            AddToCalendarButtonText = GetString(calendarKey, IsAndroid);
            StartTime = interviewCard.StartTime;
            EndTime = interviewCard.EndTime;
            // True once the start time is in the past or less than two hours ahead. For example,
            // at 9:00 a start of 10:30 gives 1h30 and true, while a start of 11:30 gives exactly
            // 2h and false.
            IsAvailable = StartTime < DateTime.Now || (StartTime - DateTime.Now < TimeSpan.FromHours(2));

            RunningLateSelectedOption = GetString("SelectAnOption");
            IsRunningLateConfirmEnabled = false;


            DateAndTime = interviewCard.DateAndTime;
            IsDateAndTimeVisible = DateAndTime.IsNotEmpty();

            Description = interviewCard.Description;
            IsDescriptionVisible = Description.IsNotEmpty();

            // Transit, parking and dress code are not set in this method, so these flags reflect
            // whatever those properties already hold. BuildEventDetails reads the same flags.
            IsTransitVisible = TransitDetail.IsNotEmpty();
            IsParkingVisible = Parking.IsNotEmpty();
            IsDressCodeVisible = DressCode.IsNotEmpty();

            BrandPhoneTitle = brand.Name;
            // A configured number takes priority; the user's branch number is the fallback. When
            // both are empty the brand phone row stays hidden and CallBrand does nothing.
            var brandPhone = config.SasPhoneNumber.IsNotEmpty() ? config.SasPhoneNumber : user.BranchPhoneNumber;
            BrandPhoneDetail = brandPhone;
            IsBrandPhoneVisible = BrandPhoneDetail.IsNotEmpty();

            KeepParentScreenVisibleToAccessibility = true;

            // The same number fills both PhoneNumber and Detail. Detail is what CallButtonClick
            // appends to the Android action-sheet label.
            BrandContact = new JobContactViewModel { Name = BrandPhoneTitle, PhoneNumber = BrandPhoneDetail, Detail = BrandPhoneDetail };

            // In-person interviews use the general action bar. Every other method uses the phone
            // action bar and offers the update-number button. In both cases the bar shows only
            // while the status is Upcoming, and the matching initial flag records the value at
            // load time.
            if(interview.InterviewMethod == InterviewMethod.InPerson)
            {
                IsActionBarInitialVisible = IsActionBarVisible = interviewCard.Interview.Status == InterviewStatus.Upcoming;
                IsUpdateMyNumberButtonVisible = false;
            }
            else
            {
                IsPhoneActionBarInitialVisible = IsPhoneActionBarVisible = interviewCard.Interview.Status == InterviewStatus.Upcoming;
                IsUpdateMyNumberButtonVisible = true;
            }

            // Only set when the previous page passed interviewSaved, meaning the interview was
            // just booked. The modal text differs by interview method.
            if (interviewSaved)
            {
                if (interview.InterviewMethod == InterviewMethod.InPerson)
                {
                    // In-person text uses the exact start time, for example "5 Mar" and "2:30 pm",
                    // lower-cased and formatted with the current culture.
                    InterviewScheduledText = string.Format(ResourceHelper.GetString("InterviewScheduledText"),
                        StartTime.ToString("d MMM"),
                        StartTime.ToString("h:mm tt").ToLower()); 
                }
                else
                {
                    var timeStart = StartTime;
                    // Phone interviews show a one-hour window that starts at the half hour at or
                    // before the start time. For example, 2:17 becomes 2:00pm to 3:00pm and 2:45
                    // becomes 2:30pm to 3:30pm. Minute is always between 0 and 59, so exactly one
                    // branch runs.
                    if (timeStart.Minute >= 0 && timeStart.Minute <= 29)
                    {
                        timeStart = timeStart.AddMinutes(-timeStart.Minute);
                        var timeEnd = timeStart.AddMinutes(60);

                        InterviewScheduledText = string.Format(ResourceHelper.GetString("PhoneInterviewScheduledText"),
                            PhoneMaskEffect.FormatPhone(user.CellPhoneNumber),
                            timeStart.ToString("h:mmtt").ToLower(),
                            timeEnd.ToString("h:mmtt").ToLower(),
                            timeStart.GetInterviewDate());
                    }
                    else if (timeStart.Minute >= 30 && timeStart.Minute <= 59)
                    {
                        // Subtracting (Minute minus 30) moves the time back to the half hour. For
                        // example, 2:45 loses 15 minutes and becomes 2:30.
                        timeStart = timeStart.AddMinutes(-(timeStart.Minute - 30));
                        var timeEnd = timeStart.AddMinutes(60);

                        InterviewScheduledText = string.Format(ResourceHelper.GetString("PhoneInterviewScheduledText"),
                            PhoneMaskEffect.FormatPhone(user.CellPhoneNumber),
                            timeStart.ToString("h:mmtt").ToLower(),
                            timeEnd.ToString("h:mmtt").ToLower(),
                            timeStart.GetInterviewDate());
                    }
                }
                   

                // Inside this branch interviewSaved is always true, so the modal opens, and its
                // setter also hides the parent screen from accessibility.
                IsInterviewScheduledModalVisible = interviewSaved;

                // Runs only after a fresh booking, and clears the user's flag on the server if it
                // is set.
                UnflagEmployeeForSASSchedulingCall();
            }

            // This screen always uses the current-assignment wording, never the past-tense format.
            SetupCrossBrandDetails(interviewCard, true);
        }

        /// <summary>
        /// The repository call is made only when the cached user is present and flagged; a null
        /// user counts as not flagged.
        /// </summary>
        void UnflagEmployeeForSASSchedulingCall()
        {
            if (UserProvider.CurrentUser?.IsFlaggedForSASCall ?? false)
            {
                schedulingRepository.FlagEmployeeForSASSchedulingCall(false);
            }
        }

        /// <summary>
        /// Without an address, both the position set from the passed card and the existing pin list
        /// are left unchanged. With an address, the list is replaced by a single focused pin that
        /// carries the interview id in both Id and InterviewId.
        /// </summary>
        void SetMapPosition(InterviewCardViewModel interviewCard)
        {
            if (interviewCard.Address != null)
            {
                MapPosition = new Position(interviewCard.Address.Lat, interviewCard.Address.Long);
                CustomPins = new List<CustomPin>
                {
                    new CustomPin
                    {
                        Icon = PinIcon.InterviewFocused,
                        Address = interviewCard.Address,
                        Id = interviewCard.Id,
                        JobTitle = interviewCard.Title,
                        InterviewId = interviewCard.Id,
                        SisterBrand = interviewCard.CrossBrandName,
                    }
                };
            }
        }

        /// <summary>
        /// Shows the cross-brand line only when the card names a sister brand. When it does not,
        /// the flag is cleared but any earlier description text is left in place.
        /// </summary>
        void SetupCrossBrandDetails(InterviewCardViewModel interviewCard, bool isCurrentAssignment)
        {
            IsCrossBrandAssignment = interviewCard.CrossBrandName.IsNotEmpty();
            if (IsCrossBrandAssignment)
            {
                string settingKey = isCurrentAssignment ?
                    "CrossBrandAssignmentDescriptionFormat" :
                    "CrossBrandAssignmentDescriptionPastFormat";
                CrossBrandDescription = GetFormattedString(settingKey, interviewCard.CrossBrandName);
            }
        }

        /// <summary>
        /// Android creates the event without a permission check. Other platforms go through
        /// CheckAccess, which is given three callbacks: event creation, the in-app soft-ask dialog
        /// and the denied dialog.
        /// </summary>
        void AddToCalendarClick()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                CreateEvent();
                
            }
            else
            {
                addToCalendarTask.CheckAccess(CreateEvent, CalendarSoftAskPermission, OnCalendarAccessDenied);
            }
        }

        /// <summary>
        /// The soft-ask dialog is shown only on iOS. The user's answer arrives through
        /// AllowCalendarClick or CancelCalendarClick.
        /// </summary>
        void CalendarSoftAskPermission()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                ShowCalendarDialog = true;
            }
        }

        /// <summary>
        /// The in-app dialog is closed before the system request so the two do not overlap.
        /// Granting access leads to CreateEvent and refusing it leads to the denied dialog.
        /// </summary>
        void AllowCalendarClick()
        {
            ShowCalendarDialog = false;
            addToCalendarTask.RequestAccess(BrandPhoneTitle, CreateEvent, OnCalendarAccessDenied, OnCalendarError);
        }

        void CancelCalendarClick()
        {
            ShowCalendarDialog = false;
        }

        /// <summary>
        /// Builds the notes text and hands everything to the calendar task together with a one-hour
        /// TimeSpan and the success and error callbacks. A synchronous failure goes to
        /// HandleApiError with false.
        /// </summary>
        void CreateEvent()
        {
            try
            {
                var description = BuildEventDetails();
                addToCalendarTask.CreateEvent(Title, Address, StartTime, EndTime, description, TimeSpan.FromHours(1), OnCalendarSuccess, OnCalendarError);
            }
            catch (Exception ex)
            {
                HandleApiError(ex, false);
            }
        }

        /// <summary>
        /// Adds one bulleted line for each visible section, in the order brand, transit, parking,
        /// dress code. For example, with only the brand phone visible the result is "* Name:
        /// number" plus a newline; with nothing visible it is an empty string.
        /// </summary>
        string BuildEventDetails()
        {
            var details = new System.Text.StringBuilder();

            if (IsBrandPhoneVisible)
                details.AppendLine("* " + BrandPhoneTitle + ": " + BrandPhoneDetail);

            if (IsTransitVisible)
                details.AppendLine("* " + GetString("Transit", false) + ": " + TransitDetail);

            if (IsParkingVisible)
                details.AppendLine("* " + GetString("Parking", false) + ": " + Parking);

            if (IsDressCodeVisible)
                details.AppendLine("* " + GetString("DressCode", false) + ": " + DressCode);

            return details.ToString();
        }

        /// <summary>
        /// Only iOS gets a confirmation snackbar. On Android the event is created without any
        /// message from this class.
        /// </summary>
        void OnCalendarSuccess()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                var calendarOption = GetString("iPhone", false);
                DisplaySnackBar(string.Format(GetString("InterviewCalendarSuccessMessageFormat", false), calendarOption), "Ok");
            }               
        }

        /// <summary>
        /// Reuses the call-alert title and text properties as the content of the calendar-denied
        /// dialog.
        /// </summary>
        void OnCalendarAccessDenied()
        {
            CallAlertTitle = GetString("CalendarPermissionDeniedTitle");
            CallAlertText = GetString("CalendarPermissionDeniedMessage");
            ShowCalendarDeniedDialog = true;
        }

        void OnCalendarError()
        {
        }

        /// <summary>
        /// Opens the map app for the interview address and passes the screen name, the interview id
        /// and the card's sister brand. Any failure, including a missing card, is only logged.
        /// </summary>
        void GetDirectionsClick()
        {
            try
            {
                openMapTask.OpenMap(Title, Address, null, null, null, null, "Interview Details", interviewId, interview.CrossBrandName);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// async void because it is bound directly as a command handler. Exceptions from the
        /// navigation are not caught here.
        /// </summary>
        async void CloseButtonClick()
        {
            await NavigationService.GoBackAsync(null, true);
        }

        /// <summary>
        /// Shows an action sheet with a single brand entry and dials only if the returned option
        /// matches that exact label. Cancelling the sheet, or having no contact, does nothing.
        /// </summary>
        async void CallButtonClick()
        {
            try
            {
                string[] items = null;

                var brandTarget = BrandContact?.Name;
                // On Android the label also carries the number, for example "Brand — 5551234567".
                // The match check below compares against this same combined string.
                if (IsAndroid)
                    brandTarget += $" — {BrandContact?.Detail}";

                items = new[] { brandTarget };

                var option = await ModalService.DisplayCallContactsActionSheet(items);
                if (option == brandTarget && BrandContact != null)
                    CallBrand();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        void CallBrandClick()
        {
            CallBrand();
        }

        /// <summary>
        /// Does nothing without a number. Otherwise it records the outbound call with the brand
        /// name, title and interview id before dialing, and a tracking failure stops the dial.
        /// </summary>
        void CallBrand()
        {
            if (BrandPhoneDetail.IsNotEmpty())
            {
                try
                {
                    activityRepository.TrackOutboundCall(brand.Name, Title, interviewId);
                    CallContact(BrandPhoneDetail);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// Any failure from the phone task is only logged, so the user sees no error.
        /// </summary>
        void CallContact(string phoneNumber)
        {
            try
            {
                phoneCallTask.MakePhoneCall(phoneNumber);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// While the update-number popup is open, tapping the backdrop is ignored. That popup
        /// closes only through its own buttons or the back button.
        /// </summary>
        void BackdropClick()
        {
            if (IsUpdateMyNumberPopupVisible)
            {
                return;
            }
            DismissPopups();
        }

        /// <summary>
        /// TogglePopup with all defaults closes all three popups and the backdrop in one call.
        /// </summary>
        void DismissPopups()
        {
            TogglePopup();
        }
        /// <summary>
        /// Sets all three popup flags at once, so at most one popup is open when callers pass a
        /// single true. The backdrop is visible if any of them is. The guard stays held for the 350
        /// ms delay, so a second tap inside that window is ignored.
        /// </summary>
        async void TogglePopup(bool imHere = false, bool runningLate = false, bool notComing = false)
        {
            if (isAnimating) 
            {
                return;
            }

            isAnimating = true;
            try
            {
                // Each setter below raises PropertyChanged, and OnPropertyChanged may clear the
                // backdrop before this method sets it explicitly.
                IsImHerePopupVisible = imHere;
                IsNotComingPopupVisible = notComing;
                IsRunningLatePopupVisible = runningLate;
                IsBackdropVisible = imHere || notComing || runningLate;
                await Task.Delay(350);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                isAnimating = false;
            }
        }

        /// <summary>
        /// Records the status in analytics, then toggles: if the popup is already open, passing
        /// false closes everything.
        /// </summary>
        void ImHereClick()
        {
            var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.INTERVIEW_STATUS(userOaeId, "i_am_here");
            TogglePopup(!IsImHerePopupVisible);
        }

        /// <summary>
        /// Running late opens a separate page instead of a popup. When that page returns with
        /// InterviewLateComing and ShouldRefresh, OnNavigatedTo pops back one more level.
        /// </summary>
        async void RunningLateClick()
        {
            var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.INTERVIEW_STATUS(userOaeId, "running_late");
            await NavigationService.SafeNavigateAsync("InterviewLateComingPage", new NavigationParameters
            {
                { "interviewId", interviewId },
                { "interview", interview }
            });
        }

        /// <summary>
        /// Same toggle pattern as ImHereClick, using the third argument.
        /// </summary>
        void NotComingClick()
        {
            var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.INTERVIEW_STATUS(userOaeId, "not_coming");
            TogglePopup(false, false, !IsNotComingPopupVisible);
        }

        /// <summary>
        /// Reports the interview as not coming with the reschedule argument set to true. NotFound
        /// shows the alert, which also navigates back. Any other result refreshes the user, logs
        /// analytics by method and goes back with ShouldRefresh.
        /// </summary>
        async void CancelAndRescheduleClick()
        {
            IsNotComingPopupVisible = false;
            IsBusy = true;
            try
            {
                var result = await schedulingRepository.NotComing(interviewId, true);
                if (result == InterviewReportResult.NotFound)
                {
                    await ShowInterviewNotFoundAlert();
                }
                else
                {
                    // The user is refreshed before IsSelfSchedulingOffered is read, so the
                    // scheduling flag reflects the state after the cancellation.
                    await UserProvider.Refresh();

                    var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                    if (interview.Interview.InterviewMethod == InterviewMethod.Phone)
                    {
                        SegmentAnalytics.PHONE_INTERVIEW_NUMBER_RESCHEDULED(userOaeId, interview.Interview.InterviewDate.ToString());
                    }
                    else
                    {
                        SegmentAnalytics.INTERVIEW_CANCELLED(userOaeId, "rescheduled");
                    }
                    var navParameters = new NavigationParameters();
                    // Only when self-scheduling is offered does the previous page get the extra
                    // parameter that asks it to open scheduling.
                    if (UserProvider.CurrentUser.IsSelfSchedulingOffered)
                        navParameters.Add("shouldOpenInterviewScheduling", true);
                    navParameters.Add("ShouldRefresh", true);
                    NavigationService.GoBackAsync(navParameters, true);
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
        /// Closes the popup, sends the check-in and reacts to the result. It then refetches the
        /// interview in every case, including NotFound, and hides the matching action bar once the
        /// status is no longer Upcoming.
        /// </summary>
        async void CheckInCommandClick()
        {
            IsImHerePopupVisible = false;
            IsBusy = true;
            try
            {
                var result = await schedulingRepository.CheckIn(interviewId);
                switch (result)
                {
                    case InterviewReportResult.NotFound:
                        await ShowInterviewNotFoundAlert();
                        break;
                    // BadRequest is shown as the not-yet-time message with an analytics title for
                    // the outside-window case. Results not listed here get no message.
                    case InterviewReportResult.BadRequest:
                        DisplaySnackBar(GetString("ItIsNotYetTime"), "Ok", analyticsTitle: ModalTitle.InterviewOutsideCheckInWindow);
                        break;
                    case InterviewReportResult.Success:
                        await ModalService.DisplayInterviewCheckInSubmitted(GetString("ThanksForCheckingIn"));
                        var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                        SegmentAnalytics.INTERVIEW_CHECKED_IN(userOaeId);
                        break;
                }


                // This local shadows the card field. Only the bar visibility is updated here; the
                // other displayed details stay as they were.
                var interview = await GetInterview(interviewId);

                if(interview.InterviewMethod == InterviewMethod.InPerson)
                {
                    IsActionBarVisible = interview.Status == InterviewStatus.Upcoming;
                }
                else
                {
                    IsPhoneActionBarVisible = interview.Status == InterviewStatus.Upcoming;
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
        /// Reports a delay when the selected time is below 16. Otherwise it offers to cancel the
        /// interview instead.
        /// </summary>
        async void RunningLateConfirmClick()
        {
            try
            {

                // A null Time becomes 0 and values above 16 are clamped to 16. For example, 10 is
                // reported as 10, while 30 becomes 16 and takes the cancel branch.
                var duration = Math.Min(16, SelectedLateItem.Time.GetValueOrDefault());
                if (duration < 16)
                {
                    IsRunningLatePopupVisible = false;
                    IsBusy = true;

                    var result = await schedulingRepository.RunningLate(interviewId, duration, false);
                    switch (result)
                    {
                        case InterviewReportResult.NotFound:
                            await ShowInterviewNotFoundAlert();
                            await NavigationService.GoBackAsync(new NavigationParameters
                            {
                                { "ShouldRefresh", true }
                            }, true);
                            break;
                        case InterviewReportResult.BadRequest:
                            DisplaySnackBar(GetString("ItIsNotYetTime"), "Ok", analyticsTitle: ModalTitle.InterviewOutsideCheckInWindow);
                            break;
                        case InterviewReportResult.Success:
                            DisplaySnackBar(GetFormattedString("ThanksForLettingUsKnow", duration), "Ok");
                            var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                            SegmentAnalytics.INTERVIEW_LATE_UPDATED(userOaeId, Convert.ToString(duration));
                            break;
                    }
                }
                else
                {
                    // The popup closes only if the user confirms. RunningLateCancelInterview is
                    // not awaited, so the finally block below clears IsBusy while the cancellation
                    // is still running.
                    var result = await ModalService.DisplayRunningLateCancelInterviewModalAsync();
                    if (result)
                    {
                        IsRunningLatePopupVisible = false;
                        RunningLateCancelInterview();
                    }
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
        /// Triggered from OnPropertyChanged whenever SelectedLateItem changes. Confirm is enabled
        /// only for items with a time, and the picker label comes from the item's ToString.
        /// </summary>
        void LateOptionSelectedClick()
        {
            IsRunningLateConfirmEnabled = SelectedLateItem?.Time != null;
            RunningLateSelectedOption = SelectedLateItem.ToString();
        }

        /// <summary>
        /// Same repository call as the reschedule path, but with false as the second argument. The
        /// default case covers Success and any other result, refreshing the user and going back
        /// with ShouldRefresh.
        /// </summary>
        async void RunningLateCancelInterview()
        {
            IsBusy = true;
            try
            {
                var result = await schedulingRepository.NotComing(interviewId, false);
                switch (result)
                {
                    case InterviewReportResult.NotFound:
                        await ShowInterviewNotFoundAlert();
                        await NavigationService.GoBackAsync(new NavigationParameters
                        {
                            { "ShouldRefresh", true }
                        }, true);
                        break;
                    case InterviewReportResult.BadRequest:
                        DisplaySnackBar(GetString("ApiErrorMessageOthers"), "Ok");
                        break;
                    default:
                        var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                        SegmentAnalytics.INTERVIEW_LATE_CONFIRMED(userOaeId, true);
                        await UserProvider.Refresh();

                        NavigationService.GoBackAsync(new NavigationParameters
                        {
                            { "ShouldRefresh", true }
                        }, true);
                        break;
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
        /// Logs analytics by interview method, then opens the cancellation reason page with the
        /// card. The return trip with CallOffConfirmed and ShouldRefresh is handled in
        /// OnNavigatedTo.
        /// </summary>
        async void CancelInterviewClick()
        {
            IsNotComingPopupVisible = false;

            var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

            if (interview.Interview.InterviewMethod == InterviewMethod.Phone)
            {
                SegmentAnalytics.PHONE_INTERVIEW_NUMBER_CANCELLED(userOaeId, interview.Interview.InterviewDate.ToString());
            }
            else
            {
                SegmentAnalytics.INTERVIEW_CANCELLED(userOaeId, "cancel");
            }

            // For in-person interviews on iOS, this waits the same 350 ms used by TogglePopup
            // after the popup is hidden, before pushing the next page.
            if (IsiOS && interview.Interview.InterviewMethod == InterviewMethod.InPerson)
                await Task.Delay(350);

            await NavigationService.SafeNavigateAsync("Navigation/InterviewCancellationReasonPage", new NavigationParameters
            {
                { "interview", interview }
            });

        }

        /// <summary>
        /// Closes the topmost overlay in priority order: scheduled modal, then any popup, then the
        /// update-number dialog. Only when none is open does it leave the screen. It always returns
        /// true, so the platform never handles back by itself.
        /// </summary>
        public override bool HandleBackButton()
        {
            if (IsInterviewScheduledModalVisible)
            {
                IsInterviewScheduledModalVisible = false;
                return true;
            }
            if (IsImHerePopupVisible || IsNotComingPopupVisible || IsRunningLatePopupVisible)
            {
                this.DismissPopups();
                return true;
            }

            // Restores the phone action bar that ShowUpdateNumberDialogClick hid.
            if (IsUpdateMyNumberPopupVisible)
            {
                IsUpdateMyNumberPopupVisible = false;
                IsPhoneActionBarVisible = true;
                return true;
            }

            CloseButtonClick();
            return true;
        }

        /// <summary>
        /// Runs before base raises the event. Closing the last popup clears the backdrop first, and
        /// that nested set re-enters this method, so observers see the backdrop change before the
        /// popup change.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(IsImHerePopupVisible) || args.PropertyName == nameof(IsRunningLatePopupVisible) || args.PropertyName == nameof(IsNotComingPopupVisible))
            {
                if (!IsImHerePopupVisible && !IsRunningLatePopupVisible && !IsNotComingPopupVisible && IsBackdropVisible)
                {
                    IsBackdropVisible = false;
                }

            }
            if (args.PropertyName == nameof(SelectedLateItem))
            {
                LateOptionSelectedClick();
            }
            base.OnPropertyChanged(args);
        }

        /// <summary>
        /// Always navigates back with ShouldRefresh after the modal is dismissed, so a caller's
        /// later code runs after the page has already been popped.
        /// </summary>
        async Task ShowInterviewNotFoundAlert()
        {
            await ModalService.InterviewNotFoundModalAsync();
            var navigationParameters = new NavigationParameters
            {
                { "ShouldRefresh", true }
            };
            await NavigationService.GoBackAsync(navigationParameters, true);
        }

        /// <summary>
        /// The null-conditional chain lets error tracking run even without a provider or user. The
        /// page name comes from nameof, so renaming the page class changes the reported name.
        /// </summary>
        void TrackStatusCode(Uri uri, string reason, HttpStatusCode statusCode)
        {
            var userOaeId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
            SegmentAnalytics.TrackError(userOaeId, nameof(InterviewDetailsPage), uri, reason, ErrorType.ApiError, statusCode);
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Pre-fills the dialog with the formatted current number and hides the phone action bar
        /// while the dialog is open. OnPhoneUpdated, DontUpdateClick or the back button restore the
        /// bar.
        /// </summary>
        void ShowUpdateNumberDialogClick()
        {
            NewCellPhoneNumber = CellPhoneNumber;
            IsPhoneActionBarVisible = false;
            IsUpdateMyNumberPopupVisible = true;
        }
            
        /// <summary>
        /// Validates the entry before any request; a bad length only sets PhoneError. Otherwise it
        /// saves a copy of the user and, on success, updates the screen and then the interview.
        /// </summary>
        async void UpdateNumberClick()
        {
            PhoneError = false;
            if (NewCellPhoneNumber is null || NewCellPhoneNumber.CleanPhone().Trim().Length != PHONE_LENGTH)
            {
                PhoneError = true;
            }
            if (PhoneError)
            {
                return;
            }

            IsBusy = true;

            // The cached user is deep-cloned so it is not changed unless the server update
            // completes. The number is stored exactly as typed.
            var newUser = UserProvider.CurrentUser.DeepCloneJson();
            newUser.CellPhoneNumber = NewCellPhoneNumber;
            // The continuation is scheduled on the UI context so property changes are safe. Any
            // status other than RanToCompletion, including faulted or cancelled, goes to
            // OnApiError, and IsBusy is cleared on both paths.
            await UserProvider.UpdateUser(newUser).ContinueWith(x =>
            {
                if (x.Status == TaskStatus.RanToCompletion)
                {
                    OnPhoneUpdated();
                    UpdateInterview();
                }
                else
                {
                    OnApiError(x.Exception);
                }
                IsBusy = false;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Two separate try blocks: the user refresh still runs when the interview update throws. A
        /// non-success result is only written to the debug log.
        /// </summary>
        async void UpdateInterview()
        {
            try
            {
                var result = await schedulingRepository.UpdateInterview(interviewId);
                if (!result.Success)
                {
                    Log.Debug($"UpdateInterview error:{result.Message}");
                }
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }

            try
            {
                await UserProvider.Refresh(true);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Commits the new number to the display, closes the dialog and restores the phone bar. The
        /// instruction text and the snackbar show the number as typed.
        /// </summary>
        void OnPhoneUpdated()
        {
            CellPhoneNumber = NewCellPhoneNumber;
            IsUpdateMyNumberPopupVisible = false;
            IsPhoneActionBarVisible = true;
            InstructionText = string.Format(GetString("InstructionsTextPhone", false), NewCellPhoneNumber);
            DisplaySnackBar(string.Format(GetString("PhoneNumberUpdateConfirmationMessage", false), NewCellPhoneNumber), "Ok");
            
            var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(userOaeId, true);
        }

        /// <summary>
        /// Closes the dialog without saving and records the declined update in analytics.
        /// </summary>
        void DontUpdateClick()
        {
            IsUpdateMyNumberPopupVisible = false;
            IsPhoneActionBarVisible = true;
            var userOaeId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(userOaeId, false);
        }
    }
}
