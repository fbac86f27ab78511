/*
 * Lets a user view and edit weekly availability. On arrival it loads an Availability from the
 * repository, keeps it as the original and edits a copy through bound properties for the available
 * switch, start and end times, weekdays and an unavailability reason. The save command's enabled
 * state comes from IsDirty and is re-queried after each edit, while CheckIsDirty compares the copy
 * with the original. Saving sends the copy; on success the copy becomes the new original and
 * reason selections are cleared. Back with unsaved changes asks before leaving.
 */
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanveDor
{
    public class AvailabilityPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
    {
        private readonly IAvailabilityRepository availabilityRepository;

        /// <summary>
        /// Backing collection for the weekday picker; in-place changes are mirrored into
        /// updatedAvailability by OnSelectDaysCollectionChanged.
        /// </summary>
        private ObservableCollection<DayOfWeek> selectedDays;
        /// <summary>
        /// Last loaded or successfully saved state, used as the baseline for CheckIsDirty and for
        /// the switch and reason flags.
        /// </summary>
        private Availability originalAvailability;
        /// <summary>
        /// Working copy that every bound setter writes into and that OnSaveClicked sends to the
        /// repository.
        /// </summary>
        private Availability updatedAvailability;
        private bool isContentVisible;
        /// <summary>
        /// Recomputed from the CRM status on each navigation; drives switch enabling and which
        /// message is shown.
        /// </summary>
        private bool isUnassigned;
        private bool isSwitchEnabled;

        private bool isMessageVisible;
        private string messageText;
        private bool canChooseReason;
        private bool displayUnavailableOptions;

        private bool openedFromShortcut;

        public AvailabilityPageViewModel(INavigationService navigationService,
            IAvailabilityRepository availabilityRepository,
            IConfigProvider configProvider,
            IUserProvider userProvider) : base("Navigation/AvailabilityPage", navigationService, userProvider)
        {
            // Placeholders so bound getters, which read updatedAvailability, and CheckIsDirty have
            // objects to use before the repository answers.
            originalAvailability = new Availability();
            updatedAvailability = new Availability();

            this.availabilityRepository = availabilityRepository;

            SaveClickedCommand = new Command(OnSaveClicked, CanSave);
            // These three only re-query the save button's enabled state; the values themselves
            // arrive through the StartTime, EndTime and SelectedDays bindings.
            StartTimeChangedCommand = new Command(SaveClickedCommand.ChangeCanExecute);
            EndTimeChangedCommand = new Command(SaveClickedCommand.ChangeCanExecute);
            WeekdaysChangedCommand = new Command(SaveClickedCommand.ChangeCanExecute);
            IsAvailableChangedCommand = new Command(OnAvailableChanged);

            var reasonsNotAvailable = configProvider.CurrentConfiguration.ReasonsNotAvailable.ToList();
            // The reason list is built once from configuration, one cell view model per configured
            // value/text pair.
            Reasons = new ObservableCollection<ReasonListCellViewModel>(reasonsNotAvailable.Select(x => CreateReasonViewModel(x)));
        }

        /// <summary>
        /// The null check inside the detach method also covers a finalizer running after a
        /// constructor that threw before Reasons was assigned.
        /// </summary>
        ~AvailabilityPageViewModel()
        {
            DettachOnReasonSelectedEvent();
        }

        public Command SaveClickedCommand { get; set; }
        public ICommand StartTimeChangedCommand { get; set; }
        public ICommand EndTimeChangedCommand { get; set; }
        public ICommand WeekdaysChangedCommand { get; set; }
        public ICommand IsAvailableChangedCommand { get; set; }

        public ObservableCollection<ReasonListCellViewModel> Reasons { get; set; }
        public override string Page => "Availability";

        public bool IsContentVisible
        {
            get => isContentVisible;
            set => SetProperty(ref isContentVisible, value);
        }

        public bool IsAvailable
        {
            get => updatedAvailability.IsAvailable;
            // Unlike the time and day setters this does not mark the page dirty;
            // IsAvailableChangedCommand reacts to the toggle and refreshes the save button.
            set
            {
                updatedAvailability.IsAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        public ObservableCollection<DayOfWeek> SelectedDays
        {
            get => selectedDays;
            set
            {
                // Reference comparison: assigning any new collection instance, even one with
                // identical days, marks the page dirty.
                if (SelectedDays != value)
                    IsDirty = true;

                SetProperty(ref selectedDays, value);
            }
        }

        public TimeSpan StartTime
        {
            get => updatedAvailability.StartTime.TimeOfDay;
            set
            {
                // The new time of day is combined with the stored start value; the page is marked
                // dirty only when the result differs, but the result is stored either way.
                var newStartTime = updatedAvailability.StartTime.Combine(value);
                if (updatedAvailability.StartTime != newStartTime)
                {
                    IsDirty = true;
                }

                updatedAvailability.StartTime = newStartTime;
                RaisePropertyChanged(nameof(StartTime));
            }
        }

        public TimeSpan EndTime
        {
            get => updatedAvailability.EndTime.TimeOfDay;
            set
            {
                // Same rule as StartTime, applied to the end value.
                var newEndTime = updatedAvailability.EndTime.Combine(value);
                if (updatedAvailability.EndTime != newEndTime)
                {
                    IsDirty = true;
                }

                updatedAvailability.EndTime = newEndTime;
                RaisePropertyChanged(nameof(EndTime));
            }
        }

        public bool IsSwitchEnabled
        {
            get => isSwitchEnabled;
            set => SetProperty(ref isSwitchEnabled, value);
        }

        public bool IsMessageVisible
        {
            get => isMessageVisible;
            set => SetProperty(ref isMessageVisible, value);
        }

        public string MessageText
        {
            get => messageText;
            set => SetProperty(ref messageText, value);
        }

        public bool CanChooseReason
        {
            get => canChooseReason;
            set => SetProperty(ref canChooseReason, value);
        }

        public bool DisplayUnavailableOptions
        {
            get => displayUnavailableOptions;
            set => SetProperty(ref displayUnavailableOptions, value);
        }

        public bool OpenedFromShortcut => openedFromShortcut;

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // TryGetValue leaves openedFromShortcut false when the parameter is absent.
            if (parameters != null)
                parameters.TryGetValue("IsShortcut", out openedFromShortcut);

            // Busy is raised through the main thread while the content stays hidden until the load
            // callback shows it.
            Device.BeginInvokeOnMainThread(() => IsBusy = true);
            IsContentVisible = false;
            // Computed before the load starts because SetupUnavailableStateFlags and UpdateMessage
            // read it once the availability arrives.
            isUnassigned = IsUserUnassigned();

            // ObserveOn the current synchronization context makes the success and error callbacks
            // run on the context that started navigation, where the bound properties are updated.
            availabilityRepository.GetAvailability()
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnAvailabilityLoaded, OnApiError);

            base.OnNavigatedTo(parameters);
        }

        public override async void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Stops the reason cells from calling back into this view model after the page is
            // left.
            DettachOnReasonSelectedEvent();

            await AddNotificationParameters(parameters);

            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Notification dialog parameters are added before the base class decides whether
        /// navigation may proceed.
        /// </summary>
        public override async Task<bool> CanNavigateAsync(INavigationParameters parameters)
        {
            await AddNotificationParameters(parameters);
            return await base.CanNavigateAsync(parameters);
        }

        private async Task AddNotificationParameters(INavigationParameters parameters)
        {
            // The event is recorded as happened only when parameters exist; with null parameters
            // nothing is recorded, so the next check can still ask for the dialog.
            if (await ShouldShowNotificationsDialogAsync(AppEvents.AvailabilityOpened))
            {
                if (parameters != null)
                {
                    EventsRepository.RegisterHappened(AppEvents.AvailabilityOpened, true);

                    var message = GetFormattedString("NotificationsDialogMessageAvailabilityFormat", App.BrandName);
                    var title = GetString("NotificationsDialogTitleAvailability", false);
                    parameters.Add("NotificationDialogMessage", message);
                    parameters.Add("NotificationDialogTitle", title);
                    parameters.Add("NotificationDialogType", ModalTitle.NotificationSoftAskMyAvailability);
                }
            }
        }

        private void OnAvailabilityLoaded(Availability availability)
        {
            // A null result clears busy but keeps the content hidden and leaves both
            // availabilities unchanged.
            if (availability == null)
            {
                IsBusy = false;
                return;
            }

            originalAvailability = availability;
            // A copy, so edits never alter the loaded original that CheckIsDirty compares against.
            updatedAvailability = originalAvailability.Copy();
            // Flags are set before the properties below so the message and option visibility
            // computed later use the new baseline.
            SetupUnavailableStateFlags();

            IsAvailable = originalAvailability.IsAvailable;
            StartTime = originalAvailability.StartTime.TimeOfDay;
            EndTime = originalAvailability.EndTime.TimeOfDay;
            SelectedDays = new ObservableCollection<DayOfWeek>(originalAvailability.DaysOfWeek);
            // Handler goes on the new collection instance, so in-place day toggles reach the
            // working copy.
            SelectedDays.CollectionChanged += OnSelectDaysCollectionChanged;
            // Called directly because setting IsAvailable above does not run the change command;
            // this syncs reason events, message and option visibility.
            OnAvailableChanged();

            IsBusy = false;
            IsContentVisible = true;
            SegmentAnalytics.TRACK_USER_AVAILABILITY(UserProvider.CurrentUser.OaeUserId.ToString(), availability);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Availability");
        }

        private void OnSelectDaysCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The whole day list is copied into the working copy on every add or remove.
            updatedAvailability.DaysOfWeek = SelectedDays?.ToList();
            SaveClickedCommand.ChangeCanExecute();
        }

        private void OnAvailableChanged()
        {
            // Reason events are live only while the switch is off, so picking a reason updates the
            // working copy only in that state.
            if (IsAvailable)
                DettachOnReasonSelectedEvent();
            else
                AttachOnReasonSelectedEvent();

            SaveClickedCommand.ChangeCanExecute();
            UpdateMessage();
            UpdateUnavailableOptionVisibility();
        }

        private void UpdateUnavailableOptionVisibility()
        {
            // CanChooseReason holds the saved IsAvailable, so options show only when a
            // saved-as-available user switches off; a user saved as unavailable never sees them.
            DisplayUnavailableOptions = !IsAvailable && CanChooseReason;
        }

        private void UpdateMessage()
        {
            // Truth table: an assigned user always sees "CantSetUnavailable"; an unassigned
            // unavailable user sees "UnavailableInfo"; an unassigned available user sees no
            // message, and MessageText keeps its previous value.
            IsMessageVisible = !isUnassigned || !IsAvailable;
            if (IsMessageVisible)
            {
                MessageText = GetString(isUnassigned ? "UnavailableInfo" : "CantSetUnavailable", false);
            }
        }

        private void OnSaveClicked()
        {
            // Busy stays set until the success callback clears it; errors go to OnApiError.
            IsBusy = true;
            availabilityRepository.UpdateAvailability(updatedAvailability).Subscribe(OnAvailabilityUpdateSuccess, OnApiError);
        }

        private void OnAvailabilityUpdateSuccess(bool success)
        {
            try
            {
                // On a false result only the save button is refreshed and busy cleared; the
                // unsaved edits stay in the working copy.
                if (success)
                {
                    // Tracking runs before UnselectAllReasons because it reads the currently
                    // selected reason.
                    TrackSegmentAnalytics();
                    IsDirty = false;
                    ShowSnackbar();
                    // Copied rather than assigned so further edits do not also change the new
                    // baseline.
                    originalAvailability = updatedAvailability.Copy();
                    SetupUnavailableStateFlags();
                    UpdateUnavailableOptionVisibility();
                    UnselectAllReasons();
                }

                SaveClickedCommand.ChangeCanExecute();
                IsBusy = false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        public void TrackSegmentAnalytics()
        {
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.TRACK_USER_AVAILABILITY(userId, updatedAvailability);
            // For example, Monday and Tuesday give "available on Monday | Tuesday"; all seven days
            // (a count over 6) give "available on all days"; an empty list gives a fixed label.
            if (updatedAvailability.IsAvailable == true)
            {
                var daysOfWeek = string.Empty;
                if (updatedAvailability.DaysOfWeek.Count > 0)
                {
                    if (updatedAvailability.DaysOfWeek.Count > 6)
                        daysOfWeek += "available on all days";
                    else
                        daysOfWeek += "available on " + string.Join(" | ", updatedAvailability.DaysOfWeek);
                }
                else
                {
                    daysOfWeek = "currently_availavle";
                }
                SegmentAnalytics.AVAILABILITY_UPDATED(userId, daysOfWeek);
            }
            else
            {
                // When unavailable, the first selected reason's display text is sent, or an empty
                // string when none is selected.
                var reasonToTrack = Reasons.FirstOrDefault(x => x.IsSelected)?.Reason?.Text ?? string.Empty;
                SegmentAnalytics.CURRENT_AVAILABILITY_UPDATED(userId, reasonToTrack);
            }
        }

        private void UnselectAllReasons()
        {
            foreach (var reason in Reasons)
                reason.IsSelected = false;
        }

        private void SetupUnavailableStateFlags()
        {
            // The reason options depend on the saved state being available; the switch is enabled
            // for unassigned users or when the saved state is unavailable.
            CanChooseReason = originalAvailability.IsAvailable;
            IsSwitchEnabled = isUnassigned || !originalAvailability.IsAvailable;
        }

        private void ShowSnackbar()
        {
            var messageKey = "AvailabilityUpdated";
            DisplaySnackBar(GetString(messageKey, false), "GotItExclamation");
        }

        private bool CanSave()
        {
            return IsDirty;
        }

        /// <summary>
        /// Dirty means the working copy differs from the baseline under Availability.Equals.
        /// </summary>
        protected override bool CheckIsDirty()
        {
            return !originalAvailability.Equals(updatedAvailability);
        }

        private ReasonListCellViewModel GetItemToSelect()
        {
            // Finds the cell whose reason value matches the baseline reason ignoring case, or null
            // when none matches.
            return Reasons.FirstOrDefault(x => x.Reason?.Value?.Equals(originalAvailability.Reason, StringComparison.OrdinalIgnoreCase) == true);
        }

        private ReasonListCellViewModel CreateReasonViewModel(ValueTextPair x)
        {
            return new ReasonListCellViewModel() { Reason = x, TabIndex = "-140" };
        }

        private string GetSelectedReason()
        {
            return Reasons.FirstOrDefault(x => x.IsSelected)?.Reason?.Value ?? string.Empty;
        }

        private bool IsUserUnassigned()
        {
            // These three CRM statuses count as unassigned; every other status counts as assigned.
            var status = UserProvider.CurrentUser.CrmStatus;
            return status == CrmStatus.Available ||
                   status == CrmStatus.OAEApplicant ||
                   status == CrmStatus.CRMApplicant;
        }

        private void OnSelectedReasonChanged(object sender, bool isSelected)
        {
            // Enforces single selection: when one cell turns on, all others are turned off, and
            // their own change events then just recompute the reason.
            if (isSelected)
            {
                foreach (var reason in Reasons.Where(x => x.IsSelected && x != sender))
                    reason.IsSelected = false;
            }

            // The working copy's reason becomes the selected value, or an empty string when
            // nothing is selected.
            updatedAvailability.Reason = GetSelectedReason();
            SaveClickedCommand.ChangeCanExecute();
        }

        private void AttachOnReasonSelectedEvent()
        {
            foreach (var reason in Reasons)
                reason.IsSelectedChanged += OnSelectedReasonChanged;
        }

        private void DettachOnReasonSelectedEvent()
        {
            if (Reasons == null)
                return;

            foreach (var reason in Reasons)
                reason.IsSelectedChanged -= OnSelectedReasonChanged;
        }

        public override bool HandleBackButton()
        {
            // With unsaved changes the back press is consumed at once and a confirmation is shown
            // asynchronously on the main thread.
            if (IsDirty)
            {
                try
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var confirm = await ModalService.DisplayLeaveWithoutSavingAlertAsync();
                        // Only on Android does a confirmed answer restore the baseline and move
                        // the app to the background.
                        if (confirm && IsAndroid)
                        {
                            updatedAvailability = originalAvailability;
                            App.CurrentApp.MoveToBack();
                        }
                    });
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }

                // Returned before the user answers, so the back press is always consumed while
                // dirty.
                return true;
            }

            // When not dirty, a back press first dismisses an open snackbar and is consumed if one
            // was dismissed.
            if (SnackbarService.DismissSnackbar())
            {
                return true;
            }

            return base.HandleBackButton();
        }
    }
}
