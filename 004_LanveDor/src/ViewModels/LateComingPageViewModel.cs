/*
 * Drives a screen where the user reports how late they will be for a job and confirms or changes
 * the phone number on file. The constructor builds the selectable delay reasons and wires each
 * one's IsSelectedChanged to OnSelectedReasonChanged, which keeps one reason selected and marks
 * the form dirty. Submitting is enabled only once a reason has been touched and the phone checkbox
 * is checked. OnNavigatedTo supplies the job id that submit posts through JobRepository, with
 * results routed to a success alert or to OnPostApiError. A popup path lets the user replace the
 * phone number through UserProvider.
 */
using AirshipBindings;
using LanveDor.Controls.Effects;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static LanveDor.Common.ResourceHelper;

namespace LanveDor.ViewModels
{
    public class LateComingPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
    {
        #region Private Fields

        /// <summary>
        /// Turns true on the first reason selection change and is never reset, so it records that a
        /// choice was touched rather than that one is currently selected.
        /// </summary>
        private bool isDirty = false;
        private const int PHONE_LENGTH = 10;
        private Job offer;
        private string JobId;
        private bool isUpdateMyNumberPopupVisible;
        private string newCellPhoneNumber;
        private string cellPhoneNumber;
        private bool phoneError;
        private string lateComingIntro;
        private string confirmPhoneNumber;
        private bool isConfirmPhoneNumberChecked;
        private string checkboxAccessibilityText;

        #endregion

        #region Constructor

        public LateComingPageViewModel(
            INavigationService navigationService,
            IJobRepository jobRepository,
            IConfigProvider configProvider,
            IUserProvider userProvider,
            IServerInfoProvider serverInfoProvider)
            : base(navigationService, userProvider)
        {
            IsBusy = false;
            JobRepository = jobRepository;
            ServerInfoProvider = serverInfoProvider;
            CloseButtonCommand = new Command(CloseButtonClick);
            SubmitButtonCommand = new Command(SubmitButtonClick, CanSubmit);
            PhoneNumberLabelTappedCommand = new Command(PhoneNumberTapped);

            ShowUpdateNumberCommand = new DelegateCommand(ShowUpdateNumberDialogClick);
            UpdateNumberCommand = new DelegateCommand(UpdateNumberClick);
            DontUpdateCommand = new DelegateCommand(DontUpdateClick);

            // Each generated option is rebuilt by CreateLateComingViewModel so it gets display
            // text and the selection handler.
            var reasons = LateComingListCellViewModel.GeneratePickerOptions(90).ToList();
            Reasons = new ObservableCollection<LateComingListCellViewModel> (reasons.Select(lateComing => CreateLateComingViewModel(lateComing)));

            LateComingIntro = GetFormattedString("LateComingIntro", App.CurrentApp.Brand.Name);
            // A missing user makes the expression null, so the comparison with true fails and an
            // empty string is used; otherwise the number is kept only when IsNotEmpty reports
            // true.
            string phone = UserProvider.CurrentUser?.CellPhoneNumber.IsNotEmpty() == true ? UserProvider.CurrentUser?.CellPhoneNumber : string.Empty;
            ConfirmPhoneNumber = GetFormattedString("ConfirmPhoneNumber", PhoneMaskEffect.FormatPhone(phone));
            CellPhoneNumber = phone;

            // The checkbox starts unchecked, so on iOS this sets the not-checked text; other
            // platforms get an empty string.
            CheckboxAccessibilityText = IsiOS ? IsConfirmPhoneNumberChecked ? GetString("CheckedCheckBox") : GetString("NotCheckedCheckBox") : string.Empty;
        }

        #endregion

        #region Public Properties

        public IServerInfoProvider ServerInfoProvider { get; }
        public IJobRepository JobRepository { get; }
        public ObservableCollection<LateComingListCellViewModel> Reasons { get; set; }

        #endregion

        #region Commands

        public Command CloseButtonCommand { get; private set; }
        public Command SubmitButtonCommand { get; private set; }
        public Command PhoneNumberLabelTappedCommand { get; private set; }
        public DelegateCommand ShowUpdateNumberCommand { get; private set; }
        public DelegateCommand UpdateNumberCommand { get; private set; }
        public DelegateCommand DontUpdateCommand { get; private set; }

        #endregion

        #region Public Overriden Properties

        public override string Page => "Late Coming";

        #endregion

        #region Public Properties

        public string LateComingIntro
        {
            get => lateComingIntro;
            set => SetProperty(ref lateComingIntro, value);
        }

        public string ConfirmPhoneNumber
        {
            get => confirmPhoneNumber;
            set => SetProperty(ref confirmPhoneNumber, value);
        }

        public bool IsConfirmPhoneNumberChecked
        {
            get => isConfirmPhoneNumberChecked;
            // Side effects run on every assignment, even when the value is unchanged: the iOS
            // accessibility text is recomputed and the submit command re-queries CanSubmit on the
            // main thread.
            set
            {
                SetProperty(ref isConfirmPhoneNumberChecked, value);
                CheckboxAccessibilityText = IsiOS ? value ? GetString("CheckedCheckBox") : GetString("NotCheckedCheckBox") : string.Empty;
                Device.BeginInvokeOnMainThread(SubmitButtonCommand.ChangeCanExecute);
            }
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

        public string CellPhoneNumber
        {
            // The backing field holds the number as entered while reads return it formatted, so
            // ShowUpdateNumberDialogClick seeds the popup with the formatted form.
            get => PhoneMaskEffect.FormatPhone(cellPhoneNumber);
            set => SetProperty(ref cellPhoneNumber, value);
        }

        public bool PhoneError
        {
            get => phoneError;
            set => SetProperty(ref phoneError, value);
        }

        public string CheckboxAccessibilityText
        {
            get => checkboxAccessibilityText;
            set => SetProperty(ref checkboxAccessibilityText, value);
        }

        #endregion

        #region Public Override Functions

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            
            // The job id read here is what SubmitButtonClick sends; both values are cast directly,
            // so a value of another type throws.
            offer = (Job)parameters["job"];
            JobId = (string)parameters["jobId"];

            IsBusy = false;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Builds a new cell from a generated option, copying Time and MaxTime and choosing the
        /// label. A Time within MaxTime uses XMinutesFormat with the Time; otherwise
        /// MoreThanXMinutesFormat is filled with MaxTime. For example, Time 30 and MaxTime 90 gives
        /// the minutes format filled with 30, while Time 120 and MaxTime 90 gives the more-than
        /// format filled with 90.
        /// </summary>
        private LateComingListCellViewModel CreateLateComingViewModel(LateComingListCellViewModel reason)
        {
            string textReason;
            if (reason.Time <= reason.MaxTime)
            {
                textReason = string.Format(LanveDor.Common.ResourceHelper.GetString("XMinutesFormat"), reason.Time);
            }
            else
            {
                textReason = string.Format(LanveDor.Common.ResourceHelper.GetString("MoreThanXMinutesFormat"), reason.MaxTime);
            }

            LateComingListCellViewModel lateComingCell = new LateComingListCellViewModel ()
        {
                Text = textReason,
                Time = reason.Time,
                MaxTime = reason.MaxTime
            };

            // The subscription ties every cell to OnSelectedReasonChanged, which is how selection
            // reaches isDirty and the submit command.
            lateComingCell.IsSelectedChanged += OnSelectedReasonChanged;

            return lateComingCell;
        }

        private void OnSelectedReasonChanged(object sender , bool isSelected)
        {
            // Only the first change needs to refresh CanExecute, since later changes cannot alter
            // isDirty.
            if (!isDirty)
            {
                isDirty = true;
                Device.BeginInvokeOnMainThread(SubmitButtonCommand.ChangeCanExecute);
            }

            // Enforces single selection: when a cell becomes selected, every other selected cell
            // is cleared. Deselection events skip the loop, so clearing others cannot cascade.
            if (isSelected)
            {
                foreach (var x in Reasons.Where(x => x.IsSelected && x != sender))
                {
                    x.IsSelected = false;
                }
            }                
        }

        async void CloseButtonClick()
        {
            await NavigationService.GoBackAsync();
        }

        void PhoneNumberTapped()
        {
            IsConfirmPhoneNumberChecked = !IsConfirmPhoneNumberChecked;
        }

        /// <summary>
        /// Both a touched reason and a checked phone confirmation are needed; for example,
        /// selecting 30 minutes without ticking the checkbox leaves submit disabled.
        /// </summary>
        bool CanSubmit()
        {
            return isDirty && IsConfirmPhoneNumberChecked;
        }
  
        void SubmitButtonClick()
        {
            if (!isDirty)
                return;

            IsBusy = true;

            try
            {
                // The first selected reason supplies the minutes, and its Time is sent as its
                // value or the type default.
                var selectedReason = Reasons.FirstOrDefault(r => r.IsSelected);

                // ReportLate returns an observable: a result goes to OnReportLateSuccess and a
                // failure to OnReportLateError. Exceptions thrown while setting up the call go to
                // OnApiError.
                JobRepository.ReportLate(JobId, selectedReason.Time.GetValueOrDefault()).Subscribe(OnReportLateSuccess, OnReportLateError);
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
        }

        async void OnReportLateSuccess(bool success)
        {
            IsBusy = false;

            // A false result only clears the busy state, leaving the user on this page with no
            // message.
            if (success)
            {
                var reason = Reasons.FirstOrDefault(r => r.IsSelected);
                string alertMessage;
                // The selected reason picks the alert: a Time above MaxTime uses the generic
                // over-limit message, otherwise the minutes are inserted. The page closes only
                // after the alert is awaited.
                if (reason.Time > reason.MaxTime)
                {
                    alertMessage = GetFormattedString("MoreThan90MinutesAlertFormat", App.CurrentApp.Brand.Name);
                }
                else
                {
                    alertMessage = GetFormattedString("LessThan90MinutesAlertFormat", App.CurrentApp.Brand.Name, reason.Time);
                }

                await ModalService.DisplayLateReportSubmitted(alertMessage);
                await NavigationService.GoBackAsync();
            }
        }

        private void OnReportLateError(Exception error)
        {
            OnPostApiError(error, ModalTitle.AssignmentInactiveReportLate);
        }

        protected async void OnPostApiError(Exception error, ModalTitle title = ModalTitle.None)
        {
            IsBusy = false;

            // Only a 400 response whose error code is defined in ErrorResponseCodes and equals
            // RegistrationNotPending gets the inactive-assignment modal and an analytics error
            // record; every other error falls through to HandleApiError.
            if (error is Refit.ApiException apiError)
            {
                if (apiError.StatusCode == HttpStatusCode.BadRequest)
                {
                    var errorResponse = apiError.GetErrorResponse();
                    if (errorResponse is ErrorResponse
                        && Enum.IsDefined(typeof(ErrorResponseCodes), errorResponse.Code)
                        && errorResponse.Code == (int)ErrorResponseCodes.RegistrationNotPending)
                    {
                        var errorReason = apiError.InnerException?.Message ?? apiError.Message;
                        var errorType = ErrorType.ApiError;
                        await ShowInactiveReportMessage(title);
                        string OAEUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                        SegmentAnalytics.TrackError(
                            OAEUserId,
                            Page,
                            apiError.Uri,
                            errorReason,
                            errorType,
                            apiError.StatusCode);
                        return;
                    }
                }
            }
            HandleApiError(error, true);
        }

        /// <summary>
        /// Shows the modal matching the title, and none for other titles, then goes back with
        /// ShouldRefresh set to true so the previous page can reload. Exceptions raised here are
        /// logged.
        /// </summary>
        private async Task ShowInactiveReportMessage(ModalTitle title)
        {
            try
            {
                switch (title)
                {
                    case ModalTitle.AssignmentInactiveNoShow:
                        await ModalService.DisplayAssignmentInactiveNoShowModalAsync();
                        break;
                    case ModalTitle.AssignmentInactiveReportLate:
                        await ModalService.DisplayAssignmentInactiveReportLateModalAsync();
                        break;
                }
                var updateNavigateParams = new NavigationParameters { { "ShouldRefresh", true } };
                var navigationResult = NavigationService.GoBackAsync(updateNavigateParams);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Always consumes the back press: an open phone popup is closed first, and otherwise the
        /// page navigates back as the close button does.
        /// </summary>
        public override bool HandleBackButton()
        {
            if (IsUpdateMyNumberPopupVisible)
            {
                IsUpdateMyNumberPopupVisible = false;
                return true;
            }
            CloseButtonClick();
            return true;
        }

        void ShowUpdateNumberDialogClick()
        {
            NewCellPhoneNumber = CellPhoneNumber;
            IsUpdateMyNumberPopupVisible = true;
        }

        async void UpdateNumberClick()
        {
            PhoneError = false;
            // A null entry, or one whose cleaned and trimmed length is not PHONE_LENGTH, sets
            // PhoneError and stops before any server call.
            if (NewCellPhoneNumber == null || NewCellPhoneNumber.CleanPhone().Trim().Length != PHONE_LENGTH)
            {
                PhoneError = true;
            }

            if (PhoneError)
                return;

            IsBusy = true;

            var user = UserProvider.CurrentUser.DeepCloneJson();
            user.CellPhoneNumber = NewCellPhoneNumber;

            // The continuation runs on the captured synchronization context, so property changes
            // happen there. Only a run to completion counts as success; any other status goes to
            // OnApiError.
            await UserProvider.UpdateUser(user)
                .ContinueWith(x =>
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

            try
            {
                // The user is refreshed after the update whatever its outcome, and a refresh
                // failure is only logged.
                await UserProvider.Refresh(true);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void OnPhoneUpdated()
        {
            CellPhoneNumber = NewCellPhoneNumber;
            IsUpdateMyNumberPopupVisible = false;
            // The confirmation text is rebuilt from the new number so the checkbox label matches
            // what was saved.
            ConfirmPhoneNumber = GetFormattedString("ConfirmPhoneNumber", NewCellPhoneNumber);
            string OAEUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            // Records in analytics that the number was changed; DontUpdateClick records the same
            // event with false.
            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(OAEUserId, true);
        }

        void DontUpdateClick()
        {
            IsUpdateMyNumberPopupVisible = false;
            string OAEUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(OAEUserId, false);
        }
        #endregion
    }
}
