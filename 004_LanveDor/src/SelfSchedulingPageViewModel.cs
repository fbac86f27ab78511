/*
 * Drives a two-step modal flow for booking an interview at a branch. Step one loads branch
 * details, places a single map pin and picks a default interview method. Step two lets the user
 * pick a date, an interview type and a time slot, then saves the interview. Time slots are fetched
 * through an Rx pipeline, and actions requested while that fetch runs are parked in continueAction
 * until results arrive. Three popups are switched together by TogglePopups, and a backdrop and an
 * accessibility flag follow their visibility. The slot list shown for the current date is always
 * rebuilt from that date's OriginalTimeSlots, filtered by the selected type, so OnDayClick,
 * OnInterviewTypeClick and GetDefaultInterview must agree on CenteredIndex and on the order of
 * InterviewTypes.
 */
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms.Maps;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Disposables;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.Features;
using LanveDor.Common;
using LanveDor.Services.Repositories;
using LanveDor.Environment;
using LanveDor.Services.Models;
using Xamarin.Forms.Shapes;
using LanveDor.ViewModels;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using System.Windows.Input;
using LanveDor.Controls.Effects;
using LanveDor.Services.Providers;

namespace LanveDor
{
    /// <summary>
    /// The page step is held as FIRST_STEP or SECOND_STEP in SelfSchedulingPageStep. Both the
    /// navigation button and the hardware back button return from step two to step one, and close
    /// the modal page from step one.
    /// </summary>
    public class SelfSchedulingPageViewModel : NavigationAwareViewModelBase
    {
        private const int FIRST_STEP = 0;
        public const int SECOND_STEP = 1;
        /// <summary>
        /// Exact length a number must have after CleanPhone and Trim for UpdateNumberClick to
        /// accept it.
        /// </summary>
        private const int PHONE_LENGTH = 10;
        private readonly ISchedulingRepository schedulingRepository;
        private readonly IPhoneCallTask phoneCallTask;
        private readonly IOpenMapTask openMapTask;
        private readonly IActivityRepository activityRepository;
        private readonly IConfigProvider configProvider;
        private readonly IBrand brand;
        private readonly IStatusContactSupportFeature statusContactSupportFeature;
        Color indicatorColor;
        Position mapPosition;
        double? maxMapZoom;
        List<CustomPin> customPins;
        bool isDone;
        /// <summary>
        /// Created anew by each FetchAvailableDates call and passed to Subscribe. Cancelling it
        /// when the page closes ends the subscription, so no result or error callback runs
        /// afterwards.
        /// </summary>
        CancellationTokenSource cancellationTokenSource;
        bool isCallMeToSchedulePopupVisible;
        bool isUpdateMyNumberPopupVisible;
        bool isNoDatesAvailablePopupVisible;
        string phone;
        bool phoneError;
        bool isBackdropVisible;
        /// <summary>
        /// True from the start of FetchAvailableDates until a result or an error arrives. While it
        /// is true, clicks that need the slots are stored in continueAction instead of running.
        /// </summary>
        bool isFetchingTimeSlots;
        string newCellPhoneNumber;
        /// <summary>
        /// Holds the number as assigned; the CellPhoneNumber getter returns it passed through
        /// PhoneMaskEffect.FormatPhone.
        /// </summary>
        string cellPhoneNumber;
        int selfSchedulingPageStep;
        string navigationButtonImage;
        string navigationButtonAutomationName;
        bool isGradientVisible;
        bool phoneForcedFocus;
        /// <summary>
        /// Null until a fetch succeeds. SelectDateAndTimeClick treats null as the signal to start
        /// fetching, and a successful fetch always leaves it non-null, even when it is empty.
        /// </summary>
        ObservableCollection<AvailableDateViewModel> availableDates;
        ObservableCollection<InterviewTypeViewModel> interviewTypes;
        AvailableDateViewModel currentDate;
        AvailableTimeSlotViewModel selectedTimeSlot;
        InterviewTypeViewModel selectedInterviewMethod;
        /// <summary>
        /// Holds one pending action. OnTimeSlotsReceived runs and clears it when slots are
        /// available; it is cleared without running on a fetch error or when no dates are
        /// available. A later deferral replaces an earlier one.
        /// </summary>
        Action continueAction;
        /// <summary>
        /// Index of CurrentDate within AvailableDates, set by OnDayClick. OnInterviewTypeClick
        /// reads OriginalTimeSlots through this index rather than through CurrentDate.
        /// </summary>
        int centeredIndex;
        /// <summary>
        /// When true, OnInterviewTypeClick re-applies a type even if it is already selected, so the
        /// slot list is rebuilt for a newly chosen date. OnInterviewTypeClick sets it back to
        /// false.
        /// </summary>
        private bool IsDateChanged { get; set; }
        /// <summary>
        /// Last value passed to TogglePopups, exposed read-only through TrackDismissal.
        /// </summary>
        private bool trackDismissal;
        private bool keepParentScreenVisibleToAccessibility;

        /// <summary>
        /// The order matters only through GetDefaultInterview, which maps InPerson to the first
        /// InterviewTypes item, Phone to the second and All to the last.
        /// </summary>
        private enum DefaultInterviewMethods
        {
            InPerson,
            Phone,
            All,
        }

        /// <summary>
        /// Starts as InPerson, the enum's zero value, and is changed only by
        /// SetDefaultInterviewMethod when branch details load.
        /// </summary>
        private DefaultInterviewMethods defaultInterviewOption;

        #region Constructor
        public SelfSchedulingPageViewModel(
            INavigationService navigationService,
            ISchedulingRepository schedulingRepository,
            IPhoneCallTask phoneCallTask,
            IOpenMapTask openMapTask,
            IActivityRepository activityRepository,
            IConfigProvider configProvider,
            IUserProvider userProvider,
            IBrand brand,
            IStatusContactSupportFeature statusContactSupportFeature) : base(navigationService, userProvider)
        {
            this.schedulingRepository = schedulingRepository;
            this.phoneCallTask = phoneCallTask;
            this.openMapTask = openMapTask;
            this.activityRepository = activityRepository;
            this.configProvider = configProvider;
            this.brand = brand;
            this.statusContactSupportFeature = statusContactSupportFeature;

            NavigationButtonCommand = new DelegateCommand(async () => await NavigationButtonClick());
            SelectDateAndTimeCommand = new DelegateCommand(SelectDateAndTimeClick);
            BackdropCommand = new DelegateCommand(BackdropClick);
            CallMeToScheduleCommand = new DelegateCommand(CallMeToScheduleClick);
            WrongPhoneNumberCommand = new DelegateCommand(WrongPhoneNumberClick);
            // The five handlers wrapped in ThrottledCommand all return Task.
            RequestCallCommand = new ThrottledCommand(RequestCallClick);
            DontUpdateCommand = new DelegateCommand(DontUpdateClick);
            GotItCommand = new ThrottledCommand(GotItClick);
            CallBrandCommand = new ThrottledCommand(CallBrandClick);
            UpdateNumberCommand = new DelegateCommand(UpdateNumberClick);
            AddressClickCommand = new ThrottledCommand(AddressClick);
            ScheduleInterviewCommand = new ThrottledCommand(ScheduleInterviewClick);
            // With no current user, or with an empty number, the field starts as an empty string
            // instead of null.
            CellPhoneNumber = UserProvider.CurrentUser?.CellPhoneNumber.IsNotEmpty() == true ? UserProvider.CurrentUser?.CellPhoneNumber : string.Empty;
            SelfSchedulingPageStep = FIRST_STEP;
            // Step one shows a close icon; OnNavigatedToStep2 swaps it for a back arrow.
            NavigationButtonImage = "close_down_carrot";
        }
        #endregion

        #region Public Properties
        public Address Address { get; set; }
        public DelegateCommand SelectDateAndTimeCommand { get; private set; }
        public DelegateCommand NavigationButtonCommand { get; private set; }
        public DelegateCommand BackdropCommand { get; private set; }
        public DelegateCommand CallMeToScheduleCommand { get; private set; }
        public DelegateCommand WrongPhoneNumberCommand { get; private set; }
        public ThrottledCommand RequestCallCommand { get; private set; }
        public DelegateCommand DontUpdateCommand { get; private set; }
        public ThrottledCommand GotItCommand { get; private set; }
        public ThrottledCommand CallBrandCommand { get; private set; }
        public DelegateCommand UpdateNumberCommand { get; private set; }
        public ICommand AddressClickCommand { get; private set; }
        public ThrottledCommand ScheduleInterviewCommand { get; private set; }

        public bool IsCallMeToSchedulePopupVisible
        {
            get => isCallMeToSchedulePopupVisible;
            set
            {
                SetProperty(ref isCallMeToSchedulePopupVisible, value);
                // Showing this popup hides the parent screen from accessibility, and hiding it
                // exposes the screen again. TogglePopups then recomputes the same flag from all
                // three popups.
                KeepParentScreenVisibleToAccessibility = value == false;
            }
        }
        public bool IsUpdateMyNumberPopupVisible
        {
            get => isUpdateMyNumberPopupVisible;
            set => SetProperty(ref isUpdateMyNumberPopupVisible, value);
        }
        public bool IsNoDatesAvailablePopupVisible
        {
            get => isNoDatesAvailablePopupVisible;
            set => SetProperty(ref isNoDatesAvailablePopupVisible, value);
        }
        public string Phone
        {
            get => phone;
            set => SetProperty(ref phone, value);
        }
        public bool PhoneError
        {
            get => phoneError;
            set => SetProperty(ref phoneError, value);
        }
        public bool IsBackdropVisible
        {
            get => isBackdropVisible;
            set => SetProperty(ref isBackdropVisible, value);
        }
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
        public List<CustomPin> CustomPins
        {
            get => customPins;
            set => SetProperty(ref customPins, value);
        }
        public double? MaxMapZoom
        {
            get => maxMapZoom;
            set => SetProperty(ref maxMapZoom, value);
        }
        public bool IsDone
        {
            get => isDone;
            set => SetProperty(ref isDone, value);
        }
        public string NewCellPhoneNumber
        {
            get => newCellPhoneNumber;
            set
            {
                SetProperty(ref newCellPhoneNumber, value);
            }
        }
        public string CellPhoneNumber
        {
            // Reads return the stored number formatted by PhoneMaskEffect.FormatPhone; writes
            // store the value as given.
            get { return PhoneMaskEffect.FormatPhone(cellPhoneNumber); }
            set
            {
                SetProperty(ref cellPhoneNumber, value);
            }
        }
        public int SelfSchedulingPageStep
        {
            get => selfSchedulingPageStep;
            set => SetProperty(ref selfSchedulingPageStep, value);
        }
        public string NavigationButtonImage
        {
            get => navigationButtonImage;
            set => SetProperty(ref navigationButtonImage, value);
        }
        public string NavigationButtonAutomationName
        {
            get => navigationButtonAutomationName;
            set => SetProperty(ref navigationButtonAutomationName, value);
        }
        public bool IsGradientVisible
        {
            get => isGradientVisible;
            set => SetProperty(ref isGradientVisible, value);
        }
        public bool PhoneForcedFocus
        {
            get => phoneForcedFocus;
            set => SetProperty(ref phoneForcedFocus, value);
        }
        public ObservableCollection<AvailableDateViewModel> AvailableDates
        {
            get => availableDates;
            set => SetProperty(ref availableDates, value);
        }
        public ObservableCollection<InterviewTypeViewModel> InterviewTypes
        {
            get => interviewTypes;
            set => SetProperty(ref interviewTypes, value);
        }
        public AvailableDateViewModel CurrentDate
        {
            get => currentDate;
            set => SetProperty(ref currentDate, value);
        }
        public AvailableTimeSlotViewModel SelectedTimeSlot
        {
            get => selectedTimeSlot;
            set => SetProperty(ref selectedTimeSlot, value);
        }
        public InterviewTypeViewModel SelectedInterviewMethod
        {
            get => selectedInterviewMethod;
            set => SetProperty(ref selectedInterviewMethod, value);
        }
        public int CenteredIndex
        {
            get => centeredIndex;
            set => SetProperty(ref centeredIndex, value);
        }
        public bool KeepParentScreenVisibleToAccessibility
        {
            get => keepParentScreenVisibleToAccessibility;
            set => SetProperty(ref keepParentScreenVisibleToAccessibility, value);
        }
        #endregion

        #region Protected Properties
        public override string Page => "Self Scheduling";
        /// <summary>
        /// Reports whether the last TogglePopups call asked for dismissal to be tracked. It is
        /// false after the phone-update flows and after buttons that close the popups themselves.
        /// </summary>
        public bool TrackDismissal => trackDismissal;

        #endregion

        #region Private Views Functions
        /// <summary>
        /// Validates the new number, then sets the cleaned number on the result of DeepCloneJson
        /// and saves it. A null NewCellPhoneNumber makes the length check compare null with the
        /// required length. That comparison is unequal, so null is reported as an error, just like
        /// a nine-digit entry.
        /// </summary>
        private async void UpdateNumberClick()
        {
            PhoneError = false;
            if (NewCellPhoneNumber?.CleanPhone().Trim().Length != PHONE_LENGTH)
            {
                PhoneError = true;
            }

            if (PhoneError)
            {
                return;
            }

            IsBusy = true;
            var user = UserProvider.CurrentUser.DeepCloneJson();
            user.CellPhoneNumber = NewCellPhoneNumber.CleanPhone();

            // The continuation runs on the captured UI context, so IsBusy and the popup properties
            // change on the UI thread. Any status other than RanToCompletion goes to OnApiError
            // with the task's exception.
            await UserProvider.UpdateUser(user).ContinueWith(x =>
            {
                IsBusy = false;
                if (x.Status == TaskStatus.RanToCompletion)
                {
                    OnPhoneUpdated();
                }
                else
                {
                    OnApiError(x.Exception);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Opens the external map for the branch pin created by UpdateMap; nothing happens before
        /// branch details have loaded. Exceptions are logged. The finally awaits an already
        /// completed task, so the method completes without yielding.
        /// </summary>
        private async Task AddressClick()
        {
            try
            {
                var pin = CustomPins?.FirstOrDefault();
                if (pin != null)
                {
                    openMapTask.OpenMap(pin.Title, pin.Address, null, null, null, null, "Self Scheduling");
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                await Task.FromResult<object>(null);
            }
        }

        /// <summary>
        /// Requires a selected slot, because its TimeSlot is read before any check. The slot and
        /// the date are captured first, since SelectedTimeSlot is cleared during the request and
        /// the date collection can be rebuilt on failure.
        /// </summary>
        private async Task ScheduleInterviewClick()
        {
            var currentSelectedTimeSlot = SelectedTimeSlot;
            var currentSelectedDate = CurrentDate;
            var timeslot = currentSelectedTimeSlot.TimeSlot;

            IsBusy = true;

            // The selection stays empty while the save runs. It is restored on an exception, and
            // when the slot is still offered after a failed save.
            SelectedTimeSlot = null;

            try
            {
                var saveInterviewResponse = await schedulingRepository.SaveInterview(new SaveInterviewRequest()
                {
                    InterviewDetails = new InterviewDetails
                    {
                        ApplicationId = timeslot.ApplicationId,
                        Day = timeslot.Day,
                        EndTime = timeslot.EndTime,
                        Level = timeslot.Level,
                        Openings = timeslot.Openings,
                        StartTime = timeslot.StartTime,
                        StartTimeAmPm = timeslot.StartTimeAmPm,
                        SwisDayEntityId = timeslot.SwisDayEntityId,
                        TimeSlotEntityId = timeslot.TimeSlotEntityId,
                        InterviewMethod = timeslot.InterviewMethod,
                    },
                    EmployeeId = timeslot.EmployeeId,
                });

                // On success, the user is refreshed and interview details open with the new id.
                // This page is then removed from the navigation stack, so going back does not
                // return to it.
                if (saveInterviewResponse.Success)
                {
                    await UserProvider.Refresh(false);

                    await NavigationService.NavigateAsync(
                        nameof(InterviewDetailsPage),
                        new NavigationParameters
                        {
                            { "interviewId", saveInterviewResponse.InterviewID },
                            { "ShouldRefresh", true },
                            { "interviewSaved", true },
                        });

                    await NavigationService.RemoveViewAsync("SelfSchedulingPage");
                }
                else
                {
                    // On a rejected save, slots are refetched and the dates rebuilt with the
                    // previously selected day kept. If the refreshed data has no availability,
                    // OnTimeSlotsReceived has already shown the no-dates popup, and no snackbar
                    // follows.
                    Log.Debug($"SaveInterview error:{saveInterviewResponse.Message}");

                    var refreshAvailableTimeSlots = await FetchAvailableDatesObservable().ToTask();

                    OnTimeSlotsReceived(refreshAvailableTimeSlots, currentSelectedDate);

                    if (refreshAvailableTimeSlots.HasAvailability)
                    {
                        var updatedTimeSlots = refreshAvailableTimeSlots.Days
                                .Where(p => p.Date == (currentSelectedDate?.Date?.Date))
                                .Select(p => p.TimeSlots)
                                .FirstOrDefault();

                        // A slot counts as still offered when a slot on the same day has equal
                        // StartTime, StartTimeAmPm and EndTime. If a 9 to 9:30 AM slot is still
                        // there, a generic error shows and the old selection comes back; if it is
                        // gone, the no-longer-available message shows instead.
                        if (updatedTimeSlots == null || !updatedTimeSlots.Any(p => p.StartTime == currentSelectedTimeSlot.TimeSlot.StartTime
                                   && p.StartTimeAmPm == currentSelectedTimeSlot.TimeSlot.StartTimeAmPm
                                   && p.EndTime == currentSelectedTimeSlot.TimeSlot.EndTime))
                        {
                            DisplaySnackBar(GetString("TimeSlotNoLongerAvailable"), "Ok");
                        }
                        else
                        {
                            SelectedTimeSlot = currentSelectedTimeSlot;
                            DisplaySnackBar(GetString("ApiErrorMessageOthers"), "Ok");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the save, the refresh or navigation reports the error and
                // puts the captured slot back as the selection.
                OnApiError(e);
                SelectedTimeSlot = currentSelectedTimeSlot;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// After a successful save, shows the new number and returns to the call-me popup without
        /// tracking dismissal, then records the update in analytics.
        /// </summary>
        private void OnPhoneUpdated()
        {
            CellPhoneNumber = NewCellPhoneNumber;
            TogglePopups(callMeToSchedule: true, trackDismissal: false);

            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(userId, true);
        }

        /// <summary>
        /// Starts a fetch only when no dates are loaded and none is running. If slots are still
        /// loading, moving to step two is deferred with the busy indicator on; otherwise step two
        /// opens now. After a failed fetch AvailableDates stays null, so the next tap fetches
        /// again.
        /// </summary>
        private void SelectDateAndTimeClick()
        {
            if (AvailableDates == null && !isFetchingTimeSlots)
            {
                FetchAvailableDates();
            }

            if (isFetchingTimeSlots)
            {
                continueAction = OnNavigatedToStep2;
                IsBusy = true;
            }
            else
            {
                OnNavigatedToStep2();
            }
        }

        private void FetchAvailableDates()
        {
            cancellationTokenSource = new CancellationTokenSource();
            // The flag is set before subscribing, so clicks arriving during the fetch are
            // deferred.
            isFetchingTimeSlots = true;
            FetchAvailableDatesObservable()
               .Subscribe(OnTimeSlotsReceivedCallback, OnTimeSlotsError, cancellationTokenSource.Token);
        }

        /// <summary>
        /// Wraps the repository task as an observable. Retry(3) allows up to three subscriptions
        /// before an error reaches the subscriber. ScheduleInterviewClick awaits the same pipeline
        /// through ToTask.
        /// </summary>
        private IObservable<SchedulingTimeSlotsResponse> FetchAvailableDatesObservable()
        {
            return schedulingRepository.GetSelfSchedulingTimeSlots().ToObservable().Retry(3);
        }

        private void OnTimeSlotsReceivedCallback(SchedulingTimeSlotsResponse timeSlots)
        {
            OnTimeSlotsReceived(timeSlots);
        }

        /// <summary>
        /// Applies a slots response. With no availability, it returns to step one, drops any
        /// deferred action, shows the no-dates popup and sets AvailableDates to an empty
        /// collection. Otherwise it builds the dates, selects one and runs any deferred action.
        /// </summary>
        private void OnTimeSlotsReceived(SchedulingTimeSlotsResponse timeSlots, AvailableDateViewModel selectedDate = null)
        {
            isFetchingTimeSlots = false;
            IsBusy = false;

            if (!timeSlots.HasAvailability)
            {
                // Hide control
                SelfSchedulingPageStep = FIRST_STEP;
                continueAction = null;

                ShowNoDatesAvailableModal();
                AvailableDates = new ObservableCollection<AvailableDateViewModel>();
            }
            else
            {
                // UpdateCurrentCulture runs on every day, including unavailable ones, before
                // DateString and DayOfWeek are read below.
                timeSlots.Days.ForEach(tsd => tsd.UpdateCurrentCulture());
                // Keeps only days that are not unavailable and have at least one slot. Each kept
                // day gets two lists built the same way. TimeSlots is the displayed list that
                // OnInterviewTypeClick replaces; OriginalTimeSlots stays as the unfiltered source.
                // A slot is in person when its method text equals the English InPerson resource;
                // any other method gets phone icons and is filtered as phone. Slots with empty
                // FormattedText are dropped from both lists.
                AvailableDates = new ObservableCollection<AvailableDateViewModel>(timeSlots.Days.Where(d => !d.IsUnavailable && d.TimeSlots?.Any() == true).Select(d =>
                    new AvailableDateViewModel
                    {
                        Date = d,
                        MonthDay = d.DateString,
                        WeekDay = d.DayOfWeek,
                        WeekMonthDay = d.Date.ToLocalizedString("dddd, MMMM dd"),
                        TextColor = Colors.Black,
                        BackgroundColor = Colors.White,
                        SelectedTextColor = Colors.White,
                        SelectedBackgroundColor = Colors.PrimaryBrand,
                        OnDayTappedCommand = new Command<AvailableDateViewModel>(OnDayClick),
                        TimeSlots = new ObservableCollection<AvailableTimeSlotViewModel>(
                            d.TimeSlots.Select(t =>
                                new AvailableTimeSlotViewModel
                                {
                                    TimeSlot = t,
                                    Date = d.Date,
                                    StartTime = t.StartTime,
                                    EndTime = t.EndTime,
                                    AmPm = t.StartTimeAmPm,
                                    TextColor = Colors.Black,
                                    SelectedTextColor = Colors.White,
                                    IsInPersonTimeSlot = t.InterviewMethod.Text == ResourceHelper.GetEnglishString("InPerson", false),
                                    Icon = t.InterviewMethod.Text == ResourceHelper.GetEnglishString("InPerson", false) ? "mapmarker_gray.svg" : "phone_gray.svg",
                                    SelectedIcon = t.InterviewMethod.Text == ResourceHelper.GetEnglishString("InPerson", false) ? "mapmarker_white.svg" : "phone_white.svg",
                                    OnTimeSlotTappedCommand = new Command<AvailableTimeSlotViewModel>(OnTimeSlotClick)
                                }).Where(fd => fd.FormattedText.IsNotEmpty())),
#region OriginalTimeSlots
                        OriginalTimeSlots = new ObservableCollection<AvailableTimeSlotViewModel>(
                            d.TimeSlots.Select(t =>
                                new AvailableTimeSlotViewModel
                                {
                                    TimeSlot = t,
                                    Date = d.Date,
                                    StartTime = t.StartTime,
                                    EndTime = t.EndTime,
                                    AmPm = t.StartTimeAmPm,
                                    TextColor = Colors.Black,
                                    SelectedTextColor = Colors.White,
                                    IsInPersonTimeSlot = t.InterviewMethod.Text == ResourceHelper.GetEnglishString("InPerson", false),
                                    Icon = t.InterviewMethod.Text == ResourceHelper.GetEnglishString("InPerson", false) ? "mapmarker_gray.svg" : "phone_gray.svg",
                                    SelectedIcon = t.InterviewMethod.Text == ResourceHelper.GetEnglishString("InPerson", false) ? "mapmarker_white.svg" : "phone_white.svg",
                                    OnTimeSlotTappedCommand = new Command<AvailableTimeSlotViewModel>(OnTimeSlotClick)
                                }).Where(fd => fd.FormattedText.IsNotEmpty()))
                                #endregion
                    }));

                if (selectedDate != null)
                {
                    // The previous date belongs to the old collection, so it is matched by
                    // calendar date to the rebuilt instance. If that day is gone the lookup gives
                    // null, and the first date is used instead.
                    selectedDate = AvailableDates.FirstOrDefault(p => p.Date.Date == selectedDate.Date.Date);
                }

                // Interview types are built only when at least one date exists;
                // GetDefaultInterview depends on them.
                if (AvailableDates?.Count() > 0)
                {
                    GetInterviewTypes();
                }

                // Forcing the flag makes OnDayClick apply the default type, which fills
                // CurrentDate.TimeSlots. OnInterviewTypeClick then resets the flag and ignores a
                // repeat of the same type, so the default call below acts only if OnDayClick did
                // not apply it.
                IsDateChanged = true;
                OnDayClick(selectedDate ?? AvailableDates.FirstOrDefault());
                if (CurrentDate != null)
                {
                    OnInterviewTypeClick(GetDefaultInterview());
                }

                // The deferred action, either step two or the call-me popup, runs only after dates
                // and slots are in place. It is then cleared so it runs once.
                if (continueAction != null)
                {
                    continueAction();
                    continueAction = null;
                }
            }
        }

        /// <summary>
        /// Selects a date. It deselects and relabels the previous date, clears any slot selection,
        /// marks the new date with a localized Selected suffix, records its index, and re-applies
        /// the default type when IsDateChanged is set. A null date or an already selected one only
        /// assigns CurrentDate, so tapping the selected day keeps the chosen slot.
        /// </summary>
        private void OnDayClick(AvailableDateViewModel date)
        {
            // Same date or select date for first time
            if (date == null || date.IsSelected == true)
            {
                CurrentDate = date;
                return;
            }

            //To restore default state when another date is selected
            if (currentDate != null && date != currentDate)
            {
                IsDateChanged = true;
                CurrentDate.WeekMonthDay = CurrentDate?.Date?.Date.ToLocalizedString("dddd, MMMM dd");
                CurrentDate.IsSelected = false;
            }

            if (SelectedTimeSlot != null)
            {
                SelectedTimeSlot.IsSelected = false;
                SelectedTimeSlot = null;
            }

            date.IsSelected = true;
            date.WeekMonthDay = date?.Date?.Date.ToLocalizedString("dddd, MMMM dd") + " " + GetString("Selected");
            CurrentDate = date;
            // This must match CurrentDate, because OnInterviewTypeClick reads AvailableDates at
            // this index.
            CenteredIndex = AvailableDates.IndexOf(date);

            if (IsDateChanged)
            {
                OnInterviewTypeClick(GetDefaultInterview());
            }
        }

        /// <summary>
        /// Single selection: tapping the selected slot or passing null does nothing. Otherwise the
        /// previous slot's flag is cleared before the new one is marked.
        /// </summary>
        private void OnTimeSlotClick(AvailableTimeSlotViewModel timeSlot)
        {
            if (timeSlot == null || timeSlot == SelectedTimeSlot)
            {
                return;
            }

            if (SelectedTimeSlot != null)
            {
                SelectedTimeSlot.IsSelected = false;
            }

            SelectedTimeSlot = timeSlot;
            SelectedTimeSlot.IsSelected = true;
        }

        private void OnTimeSlotsError(Exception error)
        {
            // On a failed fetch the deferred action is dropped, and AvailableDates keeps its
            // previous value.
            continueAction = null;
            isFetchingTimeSlots = false;
            IsBusy = false;
            OnApiError(error);
        }
        #endregion

        #region Popup Callbacks
        /// <summary>
        /// Closes the popups without tracking dismissal, flags the employee for a scheduling call
        /// and refreshes the user. It then runs the navigation button action, which closes the page
        /// from step one or returns to step one from step two. Any failure goes to OnApiError, and
        /// the busy flag is always cleared.
        /// </summary>
        private async Task RequestCallClick()
        {
            try
            {
                IsBusy = true;

                DismissModals(false);

                await schedulingRepository.FlagEmployeeForSASSchedulingCall(true);
                await UserProvider.Refresh(false);

                await NavigationButtonClick();
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void DismissModals(bool trackDismissal = true)
        {
            // Hides all popups. The flag passed on is stored for TrackDismissal and is true by
            // default.
            TogglePopups(trackDismissal: trackDismissal);
        }

        private void DontUpdateClick()
        {
            // Records that the number was kept, then reopens the call-me popup, deferred if slots
            // are still loading.
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(userId, false);
            CallMeToScheduleClick();
        }

        private void ShowNoDatesAvailableModal()
        {
            TogglePopups(noDatesAvailable: true);
        }

        private void CallMeToScheduleClick()
        {
            // During a running fetch the popup waits, with the busy indicator on. If that fetch
            // finds no dates, the deferred popup is dropped and the no-dates popup shows instead;
            // if it fails, the popup is dropped with the error.
            if (isFetchingTimeSlots)
            {
                continueAction = () =>
                {
                    TogglePopups(callMeToSchedule: true);
                };
                IsBusy = true;
            }
            else
            {
                TogglePopups(callMeToSchedule: true);
            }
        }

        private void BackdropClick()
        {
            // Backdrop taps close only the call-me popup. The update-number and no-dates popups
            // must be closed through their own buttons or the back button.
            if (IsUpdateMyNumberPopupVisible || IsNoDatesAvailablePopupVisible)
            {
                return;
            }
            DismissModals();
        }

        private void WrongPhoneNumberClick()
        {
            // Prefills the edit field with the formatted current number. Opening the update popup
            // also sets PhoneForcedFocus.
            NewCellPhoneNumber = CellPhoneNumber;
            TogglePopups(updateMyNumber: true, trackDismissal: false);
        }

        private async Task CallBrandClick()
        {
            try
            {
                DismissModals(false);

                // Uses the configured scheduling support number when it is not empty, and
                // otherwise the user's branch number.
                string sasPhoneNumber = configProvider.CurrentConfiguration.SasPhoneNumber.IsNotEmpty() ? configProvider.CurrentConfiguration.SasPhoneNumber : UserProvider.CurrentUser.BranchPhoneNumber;
                phoneCallTask.MakePhoneCall(sasPhoneNumber);

                // After the call starts, navigation waits one second.
                await Task.Delay(1000);
                await NavigationButtonClick();
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
        }

        /// <summary>
        /// Closes the popups, refreshes the user and leaves through the navigation button action.
        /// The back button also uses it while the no-dates popup is open.
        /// </summary>
        private async Task GotItClick()
        {
            try
            {
                DismissModals(false);
                IsBusy = true;

                await UserProvider.Refresh(false);

                await NavigationButtonClick();
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Every call assigns all three popup flags, so any popup not named is hidden; with no
        /// arguments, all are hidden. PhoneForcedFocus follows the update popup, the parent screen
        /// is hidden from accessibility while any popup shows, and the backdrop is recomputed.
        /// </summary>
        private void TogglePopups(
            bool callMeToSchedule = false,
            bool updateMyNumber = false,
            bool noDatesAvailable = false,
            bool trackDismissal = true)
        {
            this.trackDismissal = trackDismissal;

            PhoneForcedFocus = updateMyNumber;

            IsCallMeToSchedulePopupVisible = callMeToSchedule;
            IsUpdateMyNumberPopupVisible = updateMyNumber;
            IsNoDatesAvailablePopupVisible = noDatesAvailable;

            KeepParentScreenVisibleToAccessibility = callMeToSchedule || updateMyNumber || noDatesAvailable ? false : true;

            RefreshBackdrop();
        }

        private void RefreshBackdrop()
        {
            IsBackdropVisible = IsUpdateMyNumberPopupVisible || IsCallMeToSchedulePopupVisible || IsNoDatesAvailablePopupVisible;
        }
        #endregion

        #region Events
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            // Any change to a popup flag recomputes the backdrop, including changes made outside
            // TogglePopups, so IsBackdropVisible stays in step with the three popups.
            if (args.PropertyName == nameof(IsUpdateMyNumberPopupVisible) ||
                args.PropertyName == nameof(IsCallMeToSchedulePopupVisible) ||
                args.PropertyName == nameof(IsNoDatesAvailablePopupVisible))
            {
                RefreshBackdrop();
            }
            base.OnPropertyChanged(args);
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            OnNavigatedToStep1(parameters);
        }

        /// <summary>
        /// Resets the visuals for step one. With reload, it loads branch details, places the map
        /// pin and sets the default interview method. IsDone turns true only after a further
        /// two-second delay, or right after an error, and the busy flag is cleared in both cases.
        /// Returning from step two passes reload false, so only the visuals change.
        /// </summary>
        async void OnNavigatedToStep1(INavigationParameters parameters = null, bool reload = true)
        {
            NavigationButtonImage = "close_down_carrot";
            NavigationButtonAutomationName = GetString("Close");
            SelfSchedulingPageStep = FIRST_STEP;
            IndicatorColor = Colors.PrimaryBrand;
            MaxMapZoom = 2;
            IsGradientVisible = true;
            KeepParentScreenVisibleToAccessibility = true;
            if (reload)
            {
                IsBusy = true;
                IsDone = false;
                try
                {
                    var branchDetails = await schedulingRepository.GetBranchDetails();

                    UpdateMap(branchDetails);
                    SetDefaultInterviewMethod(branchDetails);

                    await Task.Delay(2000);
                }
                catch (Exception e)
                {
                    OnApiError(e);
                }
                finally
                {
                    IsDone = true;
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Phone only gives Phone, in person only gives InPerson, and both or neither give All. A
        /// null details object leaves the previous choice, which is InPerson at first.
        /// </summary>
        private void SetDefaultInterviewMethod(BranchDetails branchDetails)
        {
            if (branchDetails != null)
            {
                if (branchDetails.OffersPhoneInterview && !branchDetails.EnableSwisInPerson)
                {
                    defaultInterviewOption = DefaultInterviewMethods.Phone;
                }
                else if (!branchDetails.OffersPhoneInterview && branchDetails.EnableSwisInPerson)
                {
                    defaultInterviewOption = DefaultInterviewMethods.InPerson;
                }
                else
                {
                    defaultInterviewOption = DefaultInterviewMethods.All;
                }
            }
        }

        /// <summary>
        /// Maps the default onto the positions built by GetInterviewTypes: first for InPerson,
        /// second for Phone, last for All. Phone yields null when fewer than two types exist.
        /// InterviewTypes must already be built.
        /// </summary>
        private InterviewTypeViewModel GetDefaultInterview()
        {
            InterviewTypeViewModel interviewType;
            switch (defaultInterviewOption)
            {
                case DefaultInterviewMethods.InPerson:
                    interviewType = InterviewTypes.FirstOrDefault();
                    break;
                case DefaultInterviewMethods.Phone:
                    interviewType = InterviewTypes.Count() > 1 ? InterviewTypes[1] : null;
                    break;
                default:
                    interviewType = InterviewTypes.LastOrDefault();
                    break;
            }
            return interviewType;
        }

        /// <summary>
        /// Switches the header to a back arrow and the page to step two, and sets the busy and done
        /// flags.
        /// </summary>
        private void OnNavigatedToStep2()
        {
            IsGradientVisible = false;
            NavigationButtonImage = "ic_back_arrow";
            NavigationButtonAutomationName = GetString("Back");
            SelfSchedulingPageStep = SECOND_STEP;
            IsBusy = true;
            IsDone = false;
        }

        /// <summary>
        /// From step one, it clears the date and slot selection, cancels a running slot fetch and
        /// closes the modal page with ShouldRefresh true for the page beneath. From step two, it
        /// returns to step one without reloading branch details.
        /// </summary>
        private async Task NavigationButtonClick()
        {
            if (SelfSchedulingPageStep == FIRST_STEP)
            {
                // Reset Parameters
                CurrentDate = null;
                SelectedTimeSlot = null;

                cancellationTokenSource?.Cancel();
                var parameters = new NavigationParameters();
                parameters.Add("ShouldRefresh", true);
                await NavigationService.GoBackAsync(parameters, useModalNavigation: true, animated: true);
            }
            else
            {
                OnNavigatedToStep1(null, false);
            }
        }

        /// <summary>
        /// Does nothing when the branch has no address, leaving any previous pin and position.
        /// Otherwise it centres the map on the branch and replaces the pins with one pin, the one
        /// AddressClick opens.
        /// </summary>
        private void UpdateMap(BranchDetails branchDetails)
        {
            if (branchDetails?.AddressInstance != null)
            {
                MapPosition = branchDetails.AddressInstance.Position;

                CustomPins = new List<CustomPin>
                {
                    new CustomPin()
                    {
                        Icon = PinIcon.InterviewFocused,
                        Address = branchDetails.AddressInstance,
                        Id = branchDetails.BranchId,
                        Title = branchDetails.Name,
                        BranchId = branchDetails.BranchId
                    }
                };
            }
        }

        /// <summary>
        /// Back is always consumed. The no-dates popup closes through GotItClick, and the update
        /// popup turns back into the call-me popup. Any other visible popup is closed; with none
        /// visible, back acts like the navigation button.
        /// </summary>
        public override bool HandleBackButton()
        {
            if (IsNoDatesAvailablePopupVisible == true)
            {
                GotItClick();
                return true;
            }
            if (IsUpdateMyNumberPopupVisible == true)
            {
                TogglePopups(callMeToSchedule: true);
                return true;
            }
            if (IsBackdropVisible == true)
            {
                DismissModals();
                return true;
            }

            NavigationButtonClick();
            return true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new collection in a fixed order, in person then phone then all, which
        /// GetDefaultInterview relies on. The all option has no icon.
        /// </summary>
        private void GetInterviewTypes()
        {
            InterviewTypes = new ObservableCollection<InterviewTypeViewModel>();

            InterviewTypes.Add(new InterviewTypeViewModel
            {
                InterviewTypeName = GetString("InPerson"),
                InterviewTypeNameAccessibility = GetString("InPerson"),
                TextColor = Colors.Black,
                BackgroundColor = Colors.White,
                Icon = "mapmarker_gray.svg",
                SelectedTextColor = Colors.White,
                SelectedBackgroundColor = Colors.PrimaryBrand,
                SelectedIcon = "mapmarker_white.svg",
                OnInterviewTypeTappedCommand = new Command<InterviewTypeViewModel>(OnInterviewTypeClick)
            });
            InterviewTypes.Add(new InterviewTypeViewModel
            {
                InterviewTypeName = GetString("Phone"),
                InterviewTypeNameAccessibility = GetString("Phone"),
                TextColor = Colors.Black,
                BackgroundColor = Colors.White,
                Icon = "phone_gray.svg",
                SelectedTextColor = Colors.White,
                SelectedBackgroundColor = Colors.PrimaryBrand,
                SelectedIcon = "phone_white.svg",
                OnInterviewTypeTappedCommand = new Command<InterviewTypeViewModel>(OnInterviewTypeClick)
            });
            InterviewTypes.Add(new InterviewTypeViewModel
            {
                InterviewTypeName = GetString("All"),
                InterviewTypeNameAccessibility = GetString("All"),
                TextColor = Colors.Black,
                BackgroundColor = Colors.White,
                SelectedTextColor = Colors.White,
                SelectedBackgroundColor = Colors.PrimaryBrand,
                OnInterviewTypeTappedCommand = new Command<InterviewTypeViewModel>(OnInterviewTypeClick)
            });
        }

        /// <summary>
        /// Selects a type and rebuilds CurrentDate.TimeSlots from OriginalTimeSlots at
        /// CenteredIndex. All gives every slot; InPerson gives the in-person slots; Phone gives the
        /// rest. Re-selecting the current type is ignored unless IsDateChanged is set. Slots are
        /// copied into new view models, so OriginalTimeSlots items never carry a selection.
        /// CurrentDate must be non-null.
        /// </summary>
        private void OnInterviewTypeClick(InterviewTypeViewModel interviewType)
        {
            if (interviewType == null || (interviewType == SelectedInterviewMethod && IsDateChanged == false))
            {
                return;
            }

            if (SelectedInterviewMethod != null)
            {
                SelectedInterviewMethod.InterviewTypeNameAccessibility = SelectedInterviewMethod.InterviewTypeName;
                SelectedInterviewMethod.IsSelected = false;
            }

            if (SelectedTimeSlot != null)
            {
                SelectedTimeSlot.IsSelected = false;
                SelectedTimeSlot = null;
            }

            IsDateChanged = false;
            interviewType.InterviewTypeNameAccessibility = interviewType.InterviewTypeName + " " + GetString("Selected");
            SelectedInterviewMethod = interviewType;
            SelectedInterviewMethod.IsSelected = true;

            CurrentDate.TimeSlots = null;

            // Types are matched by localized display name, so this depends on GetInterviewTypes
            // using the same GetString keys.
            if (interviewType.InterviewTypeName.Equals(GetString("All")))
            {
                CurrentDate.TimeSlots = new ObservableCollection<AvailableTimeSlotViewModel>(
                    AvailableDates[CenteredIndex].OriginalTimeSlots.Select(t =>
                       new AvailableTimeSlotViewModel
                       {
                           TimeSlot = t.TimeSlot,
                           Date = t.Date,
                           StartTime = t.StartTime,
                           EndTime = t.EndTime,
                           AmPm = t.AmPm,
                           TextColor = Colors.Black,
                           SelectedTextColor = Colors.White,
                           IsInPersonTimeSlot = t.IsInPersonTimeSlot,
                           Icon = t.Icon,
                           SelectedIcon = t.SelectedIcon,
                           OnTimeSlotTappedCommand = t.OnTimeSlotTappedCommand
                       }).Where(fd => fd.FormattedText.IsNotEmpty()));
                return;
            }

            CurrentDate.TimeSlots = new ObservableCollection<AvailableTimeSlotViewModel>(
                    AvailableDates[CenteredIndex].OriginalTimeSlots.Where(x =>
                       (x.IsInPersonTimeSlot && interviewType.InterviewTypeName == GetString("InPerson"))
                       || (!x.IsInPersonTimeSlot && interviewType.InterviewTypeName == GetString("Phone"))).Select(t =>
                   new AvailableTimeSlotViewModel
                   {
                       TimeSlot = t.TimeSlot,
                       Date = t.Date,
                       StartTime = t.StartTime,
                       EndTime = t.EndTime,
                       AmPm = t.AmPm,
                       TextColor = Colors.Black,
                       SelectedTextColor = Colors.White,
                       IsInPersonTimeSlot = t.IsInPersonTimeSlot,
                       Icon = t.Icon,
                       SelectedIcon = t.SelectedIcon,
                       OnTimeSlotTappedCommand = t.OnTimeSlotTappedCommand
                   }).Where(fd => fd.FormattedText.IsNotEmpty()));

            // Only on step two, and only for the in-person or phone filter, an empty result shows
            // the unavailable alert, posted to the main thread.
            if (SelfSchedulingPageStep == SECOND_STEP)
            {
                if (CurrentDate?.TimeSlots != null && CurrentDate.TimeSlots.Count() == 0)
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayTimeSlotUnavailableAlert(interviewType);
                    });
            }
        }

        /// <summary>
        /// Names the method as phone for the phone type and as in person for any other type, and
        /// shows the alert with the current date's weekday and month-day. It then re-applies the
        /// default type. When the default is the type just shown, that call returns early, so the
        /// alert does not repeat for it. Errors are logged.
        /// </summary>
        private async void DisplayTimeSlotUnavailableAlert(InterviewTypeViewModel interviewType)
        {
            try
            {
                string interviewMethod;
                if (interviewType.InterviewTypeName == GetString("Phone"))
                {
                    interviewMethod = GetString("Phone");
                }
                else
                {
                    interviewMethod = GetString("InPerson");
                }

                await ModalService.DisplayTimeSlotsUnavailableAlertAsync($"{GetFormattedString("TimeSlotsUnavailableTitle", interviewMethod)}",
                       $"{GetFormattedString("TimeSlotsUnavailableDescription", interviewMethod, CurrentDate.WeekDay + ", " + CurrentDate.MonthDay)}");

                OnInterviewTypeClick(GetDefaultInterview());
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
        #endregion
    }
}
