/*
 * Drives the call-off disclaimer screen, where the user confirms their phone number before
 * reporting that they won't attend an assigned job. InitializeAsync takes the job and the chosen
 * call-off reason from the navigation parameters. Confirm sends the no-show report through the job
 * repository, and its observable result goes to either the success handler or the error handler.
 * Both handlers go back and pass parameters that tell earlier pages to refresh. A popup flow lets
 * the user change the stored cell phone number through the user provider. Every exit path except a
 * successful report records an abandoned call-off event, which needs the assignment to have been
 * set first.
 */
using System;
using System.Net;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using LanveDor.Controls.Effects;
using LanveDor.Extensions;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using Refit;
using Xamarin.Forms;
using System.Threading.Tasks;
using LanveDor.Services.Analytics;
using LanveDor.Resources;
using LanveDor.Services.Models;
using LanveDor.Services.Models.Segment;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;

namespace LanveDor
{
    public class CallOffDisclaimerPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
    {
        /// <summary>
        /// Digit count a phone number must have once non-digits are stripped; UpdateNumberClick
        /// checks against it.
        /// </summary>
        private const int PHONE_LENGTH = 10;

        private readonly IJobRepository jobRepository;


        /// <summary>
        /// Stays null when the previous page sent no reason; ReasonText and Confirm both handle
        /// that case.
        /// </summary>
        private CallOffReason reason;
        /// <summary>
        /// Read without null checks by Close and the success handler, so InitializeAsync must have
        /// set it first.
        /// </summary>
        private AssignedJobDetails assignment;
        /// <summary>
        /// Text sent to analytics in place of a reason when none was chosen.
        /// </summary>
        const string NONE = "None Selected";
        private string confirmPhoneNumber;
        private bool isConfirmPhoneNumberChecked;
        private bool isUpdateMyNumberPopupVisible;
        private string newCellPhoneNumber;
        private string cellPhoneNumber;
        private bool phoneError;
        private string checkboxAccessibilityText;

        public CallOffDisclaimerPageViewModel(IJobRepository jobRepository, INavigationService navigationService,
            IUserProvider userProvider) : base(navigationService, userProvider)
        {
            this.jobRepository = jobRepository;
            this.ConfirmCommand = new Command(this.Confirm, this.CanSubmit);
            this.CloseCommand = new DelegateCommand(this.Close);
            this.PhoneNumberLabelTappedCommand = new Command(this.PhoneNumberTapped);
            this.ShowUpdateNumberCommand = new DelegateCommand(this.ShowUpdateNumberDialogClick);
            this.UpdateNumberCommand = new DelegateCommand(this.UpdateNumberClick);
            this.DontUpdateCommand = new DelegateCommand(this.DontUpdateClick);
            // Falls back to an empty string so FormatPhone and the stored number always get a
            // string.
            var userphone = UserProvider.CurrentUser?.CellPhoneNumber.IsNotEmpty() == true ? UserProvider.CurrentUser?.CellPhoneNumber : string.Empty;
            this.ConfirmPhoneNumber = GetFormattedString("ConfirmPhoneNumber", PhoneMaskEffect.FormatPhone(userphone));
            this.CellPhoneNumber = userphone;

            // The checkbox starts unchecked, so on iOS this sets the "not checked" text; other
            // platforms get an empty string.
            CheckboxAccessibilityText = IsiOS ? IsConfirmPhoneNumberChecked ? GetString(nameof(AppResources.CheckedCheckBox)) : GetString(nameof(AppResources.NotCheckedCheckBox)) : string.Empty;
        }

        public override string Page => "Call-Off Disclaimer";

        public Command ConfirmCommand { get; set; }

        public ICommand CloseCommand { get; set; }

        public Command PhoneNumberLabelTappedCommand { get; private set; }

        public DelegateCommand ShowUpdateNumberCommand { get; private set; }

        public DelegateCommand UpdateNumberCommand { get; private set; }

        public DelegateCommand DontUpdateCommand { get; private set; }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);

            // Resets the busy flag when the page is entered.
            IsBusy = false;

            // get assignment job
            if (parameters.TryGetValue("job", out AssignedJobDetails job))
                this.assignment = job;

            if (parameters.TryGetValue("CallOffReason", out CallOffReason reason))
                this.reason = reason;

            SegmentAnalytics.TRACK_SCREEN_VIEW(this.UserProvider.CurrentUser.OaeUserId.ToString(), this.Page);
        }

        /// <summary>
        /// Builds the reason label for analytics; for example, code 12 with English text "Sick"
        /// gives "12 - Sick".
        /// </summary>
        private string ReasonText() =>
            this.reason == null ? NONE : $"{this.reason.ReasonCode} - {this.reason.CallOffEnglish}";

        public string ConfirmPhoneNumber
        {
            get => this.confirmPhoneNumber;
            set => this.SetProperty(ref this.confirmPhoneNumber, value);
        }

        public bool IsConfirmPhoneNumberChecked
        {
            get => this.isConfirmPhoneNumberChecked;
            // Besides storing the value, keeps the iOS accessibility label in step with it and
            // re-evaluates whether Confirm may run.
            set
            {
                this.SetProperty(ref this.isConfirmPhoneNumberChecked, value);

                CheckboxAccessibilityText = IsiOS ? value ? GetString(nameof(AppResources.CheckedCheckBox)) : GetString(nameof(AppResources.NotCheckedCheckBox)) : string.Empty;
                // ChangeCanExecute is posted to the main thread so the bound Confirm button
                // enables or disables there.
                Device.BeginInvokeOnMainThread(ConfirmCommand.ChangeCanExecute);
            }
        }

        public bool IsUpdateMyNumberPopupVisible
        {
            get => this.isUpdateMyNumberPopupVisible;
            set => this.SetProperty(ref this.isUpdateMyNumberPopupVisible, value);
        }
        
        public string NewCellPhoneNumber
        {
            get => this.newCellPhoneNumber;
            set => this.SetProperty(ref this.newCellPhoneNumber, value);
        }

        public string CellPhoneNumber
        {
            // The backing field holds the number as entered; readers get the masked form from
            // FormatPhone.
            get => PhoneMaskEffect.FormatPhone(this.cellPhoneNumber);
            set => this.SetProperty(ref this.cellPhoneNumber, value);
        }

        public bool PhoneError
        {
            get => this.phoneError;
            set => this.SetProperty(ref this.phoneError, value);
        }
        public string CheckboxAccessibilityText
        {
            get => this.checkboxAccessibilityText;
            set => this.SetProperty(ref this.checkboxAccessibilityText, value);
        }
        /// <summary>
        /// Confirm is enabled only after the user ticks the phone-number confirmation.
        /// </summary>
        private bool CanSubmit() => this.IsConfirmPhoneNumberChecked;

        private void Close() => this.Close(null);

        /// <summary>
        /// When abandoned is true, which is the default, an abandoned call-off event is tracked
        /// before going back. Only the successful report passes false, so that path records no
        /// abandon event.
        /// </summary>
        private async void Close(NavigationParameters @params, bool abandoned = true)
        {
            if (abandoned)
            {
                var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.TrackCORAbandoned(userId, assignment.Id, assignment.JobTitle, assignment.Number, assignment.EmploymentType, assignment.Distance, assignment.SisterBrandName);
            }
            await this.NavigationService.GoBackAsync(@params);
        }

        private void CloseAndRefreshAssignment(NavigationParameters @params = null)
        {
            var parameters = new NavigationParameters {
                { "ShouldRefresh", true }
            };

            this.Close(parameters);
        }

        /// <summary>
        /// Any open snackbar is dismissed first, and the page shows busy until the repository's
        /// observable reports a result or an error.
        /// </summary>
        private void Confirm()
        {
            SnackbarService.DismissSnackbar();

            this.IsBusy = true;
            // Sends a null reason code when no reason was chosen.
            this.jobRepository.ReportNoShow(this.assignment.Id, this.reason?.ReasonCode)
                .Subscribe(this.OnReportNotComingSuccess, this.OnReportNoShowError);
        }

        /// <summary>
        /// When success is false, the busy flag is cleared and the page stays open with no message.
        /// </summary>
        private void OnReportNotComingSuccess(bool success)
        {
            this.IsBusy = false;

            if (success)
            {
                var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

                var parameters = new CorAssignmentNotComingParams();
                parameters.user_ID = userId;
                parameters.jobId = this.assignment.Id;
                parameters.jobTitle = this.assignment.JobTitle;
                parameters.jobNumber = this.assignment.Number;
                parameters.employmentType = this.assignment.EmploymentType;
                parameters.distance = this.assignment.Distance;
                parameters.sisterBrandName = this.assignment.SisterBrandName;
                parameters.reason = ReasonText();
                SegmentAnalytics.TrackCORAssignmentNotComing(parameters);

                // CallOffConfirmed tells the reason list page to pop itself too. ShouldRefresh
                // asks the page under it to reload.
                var @params = new NavigationParameters {
                    { "CallOffConfirmed", true },
                    { "ShouldRefresh", true }
                };

                this.Close(@params, false);
            }
        }

        /// <summary>
        /// async void handler, so every step is wrapped and any exception is logged rather than
        /// thrown out of the observable callback.
        /// </summary>
        private async void OnReportNoShowError(Exception error)
        {
            try
            {
                IsBusy = false;

                if (error is ApiException apiError)
                {
                    // 404 shows the not-found modal and stops, so the generic handler does not run
                    // as well.
                    if(apiError.StatusCode == HttpStatusCode.NotFound)
                    {
                        await ModalService.InterviewNotFoundModalAsync();
                        return;
                    }

                    if (apiError.StatusCode == HttpStatusCode.BadRequest)
                    {
                        var messageError = apiError.GetErrorResponse();

                        // Only a 400 whose error body carries code 8 is treated as an inactive
                        // assignment: the user sees a modal, the page closes with a refresh, and
                        // an API error is tracked. Any other 400 falls through to HandleApiError.
                        if (messageError != null && messageError.Code == 8)
                        {
                            var errorReason = apiError.InnerException?.Message ?? apiError.Message;
                            await ShowInactiveReportMessage();
                            var userId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                            SegmentAnalytics.TrackError(userId, Page, apiError.Uri, errorReason, ErrorType.ApiError, apiError.StatusCode);
                            return;
                        }
                    }
                }

                this.HandleApiError(error, true);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// The modal is awaited first, so navigation happens only after it is dismissed.
        /// </summary>
        private async Task ShowInactiveReportMessage()
        {
            await ModalService.DisplayAssignmentInactiveNoShowModalAsync();
            this.CloseAndRefreshAssignment();
        }

        /// <summary>
        /// Tapping the phone-number label toggles the checkbox, which in turn re-evaluates Confirm
        /// through the property setter.
        /// </summary>
        private void PhoneNumberTapped()
            => this.IsConfirmPhoneNumberChecked = !this.IsConfirmPhoneNumberChecked;

        /// <summary>
        /// Always consumes the back press. An open update popup is closed first; otherwise the page
        /// closes as abandoned.
        /// </summary>
        public override bool HandleBackButton()
        {
            if (this.IsUpdateMyNumberPopupVisible)
            {
                this.IsUpdateMyNumberPopupVisible = false;
                return true;
            }

            this.Close();
            return true;
        }

        /// <summary>
        /// Pre-fills the popup with the formatted current number.
        /// </summary>
        private void ShowUpdateNumberDialogClick()
        {
            this.NewCellPhoneNumber = this.CellPhoneNumber;
            this.IsUpdateMyNumberPopupVisible = true;
        }

        private async void UpdateNumberClick()
        {
            // Counts only digits, so "(123) 456-7890" gives 10 digits and passes, while "456-7890"
            // gives 7 and sets PhoneError.
            this.PhoneError = this.NewCellPhoneNumber == null ||
                Regex.Replace(this.NewCellPhoneNumber, @"[^\d]", string.Empty).Length != PHONE_LENGTH;

            if (this.PhoneError)
                return;

            this.IsBusy = true;

            // The change is made on a JSON deep copy, so the current user object is not altered
            // before the server accepts it.
            var user = this.UserProvider.CurrentUser.DeepCloneJson();
            user.CellPhoneNumber = this.NewCellPhoneNumber;
            // The continuation runs on the captured UI context. A faulted or cancelled update goes
            // to OnApiError instead of being thrown here.
            await this.UserProvider.UpdateUser(user)
                .ContinueWith(x =>
                {
                    IsBusy = false;
                    if (x.Status == TaskStatus.RanToCompletion)
                        this.OnPhoneUpdated();
                    else
                        this.OnApiError(x.Exception);
                }, TaskScheduler.FromCurrentSynchronizationContext());

            // Runs after the update whether it succeeded or not; a failure here is only logged.
            try
            {
                await this.UserProvider.Refresh(true);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private void OnPhoneUpdated()
        {
            // Stores the new number and closes the popup. The confirmation text is rebuilt from
            // the new value.
            this.CellPhoneNumber = NewCellPhoneNumber;
            this.IsUpdateMyNumberPopupVisible = false;
            this.ConfirmPhoneNumber = this.GetFormattedString("ConfirmPhoneNumber", this.NewCellPhoneNumber);
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(userId, true);
        }

        /// <summary>
        /// Closes the popup without saving and records that the number was kept.
        /// </summary>
        private void DontUpdateClick()
        {
            IsUpdateMyNumberPopupVisible = false;
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.PHONE_INTERVIEW_NUMBER_UPDATED(userId, false);
        }
    }
}
