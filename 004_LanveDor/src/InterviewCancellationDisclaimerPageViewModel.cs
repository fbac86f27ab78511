/*
 * Lets the user confirm cancelling an interview for a reason picked on the previous page.
 * InitializeAsync reads the "interview" and "InterviewCancellationReason" navigation parameters,
 * and SetData derives the display texts from them. Confirm reports the interview as not coming;
 * when the reason's CancellationType is 0 it then shows a deactivate dialog. That dialog's
 * positive button cancels the interview by code and forces logout, while its negative button, or
 * any other type, closes the modal with parameters asking the caller to refresh. The interview and
 * reason fields must be set before any command runs.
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
using System.Reactive.Linq;
using System.Windows.Input;

namespace LanveDor
{
    public class InterviewCancellationDisclaimerPageViewModel : NavigationAwareViewModelBase
    {
        private readonly ISchedulingRepository schedulingRepository;
        /// <summary>
        /// CancellationType 0 on this reason selects the deactivate path in SetData and Confirm.
        /// </summary>
        private InterviewCancellationReason reason;
        private InterviewCardViewModel interview;
        private IBrand brand;
        private string cancellationReason;
        private string cancelReasonInstruction;
        private string cancelInterviewButtonText;
        private bool showDeactivateDialog;
        private string deactivateDialogMessage;
        private readonly ILogoutService logoutService;
        /// <summary>
        /// True after initialization and kept as the inverse of ShowDeactivateDialog from then on.
        /// </summary>
        private bool keepParentScreenVisibleToAccessibility;

        public InterviewCancellationDisclaimerPageViewModel(ISchedulingRepository schedulingRepository, 
                                                            INavigationService navigationService, 
                                                            IUserProvider userProvider,
                                                            ILogoutService logoutService,
                                                            IBrand brand)
            : base(navigationService, userProvider)
        {
            this.schedulingRepository = schedulingRepository;
            this.brand = brand;
            this.logoutService = logoutService;

            this.ConfirmCommand = new DelegateCommand(this.Confirm);
            this.CloseCommand = new DelegateCommand(this.Close);
            this.BackCommand = new DelegateCommand(this.Back);
            // The positive button awaits the cancel-and-logout sequence; the command discards its
            // bool result.
            this.DeactivateAccountPositiveButtonCommand = new DelegateCommand(async () => await this.ConfirmDeactivateAccount());
            // Declining deactivation keeps the cancellation already reported by Confirm and
            // returns home.
            this.DeactivateAccountNegativeButtonCommand = new DelegateCommand(this.CloseAndNavigateToHome);
        }

        public override string Page => "Interview Cancellation Disclaimer";

        public ICommand ConfirmCommand { get; set; }
        public ICommand CloseCommand { get; set; }
        public ICommand BackCommand { get; set; }
        public ICommand DeactivateAccountPositiveButtonCommand { get; set; }
        public ICommand DeactivateAccountNegativeButtonCommand { get; set; }

        public override async System.Threading.Tasks.Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);
            // Resets busy so the page starts idle.
            this.IsBusy = false;
            // A missing parameter leaves the field's previous value in place.
            if (parameters.TryGetValue("interview", out InterviewCardViewModel interview))
                this.interview = interview;

            if (parameters.TryGetValue("InterviewCancellationReason", out InterviewCancellationReason reason))
                this.reason = reason;

            this.SegmentAnalytics.TRACK_SCREEN_VIEW(this.UserProvider.CurrentUser.OaeUserId.ToString(), this.Page);

            this.KeepParentScreenVisibleToAccessibility = true;

            this.SetData();
        }

        void SetData()
        {
            // Falls back to English when there is no user or culture. Only an exact match with the
            // Spanish culture picks the Spanish text; every other culture gets the English text.
            var userCulture = this.UserProvider.CurrentUser?.PreferredCulture ?? Language.ENGLISH.Culture;
            this.CancellationReason = userCulture == Language.SPANISH.Culture ? this.reason.CancellationReasonSpanish : this.reason.CancellationReasonEnglish;

            // Type 0 gets the cancel-and-deactivate instruction with the brand name inserted; any
            // other type gets the cancel-only instruction.
            this.CancelReasonInstruction = this.reason.CancellationType == 0
                ? string.Format(this.GetString("CancelAndDeactivateInstruction"), this.brand.Name)
                : this.GetString("CancelOnlyInstruction");
            // The label is "Confirm" for type 0 and "CancelInterview" otherwise, with the Android
            // flag passed to the lookup.
            this.CancelInterviewButtonText = this.reason.CancellationType == 0 ? this.GetString("Confirm", VisualDesign.IsAndroid) : this.GetString("CancelInterview", VisualDesign.IsAndroid);
            this.DeactivateDialogMessage = string.Format(this.GetString("DeactivateDialogMessage"), this.brand.Name);
        }

        /// <summary>
        /// Null parameters go back without asking the previous page to refresh.
        /// </summary>
        private void Close() => this.Close(null);

        /// <summary>
        /// Because this is async void, callers carry on before the modal is dismissed.
        /// </summary>
        private async void Close(NavigationParameters @params)
        {
            await this.NavigationService.GoBackAsync(@params, useModalNavigation: true);
        }

        private void CloseAndRefreshInterview(NavigationParameters @params = null)
        {
            // Sends back only ShouldRefresh = true to the page beneath the modal.
            NavigationParameters navParams = new NavigationParameters();
            navParams.Add("ShouldRefresh", true);
            this.Close(navParams);
        }

        /// <summary>
        /// If reporting failed, nothing more happens here, because ConfirmNotComing has already
        /// shown the alert, snackbar or API error.
        /// </summary>
        private async void Confirm()
        {
            if (await this.ConfirmNotComing())
            {
                // Type 0 opens the dialog, and navigation then waits for the user's choice.
                if (this.reason.CancellationType == 0)
                {
                    this.ShowDeactivateDialog = true;
                }
                else
                {
                    this.CloseAndNavigateToHome();
                }
            }
        }

        private void CloseAndNavigateToHome()
        {
            // The page beneath the modal receives the interview id together with the
            // CallOffConfirmed and ShouldRefresh flags.
            NavigationParameters navParams = new NavigationParameters();
            navParams.Add("interviewId", this.interview.Id);
            navParams.Add("CallOffConfirmed", true);
            navParams.Add("ShouldRefresh", true);

            this.Close(navParams);
        }

        /// <summary>
        /// Reports the interview as not coming, always sending the English reason text whatever the
        /// user's language. It returns true only when the response is neither NotFound nor
        /// BadRequest and no exception was thrown.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ConfirmNotComing()
        {
            this.SnackbarService.DismissSnackbar();
            this.IsBusy = true;

            try
            {
                var response = await this.schedulingRepository.NotComing(this.interview.Id,
                                                                         false,
                                                                         this.reason.CancellationReasonEnglish);
                switch (response)
                {
                    case InterviewReportResult.NotFound:
                        // NotFound shows a modal, then closes with a refresh request; returning
                        // false stops Confirm from navigating again.
                        await this.ShowInterviewNotFoundAlert();
                        return false;
                    case InterviewReportResult.BadRequest:
                        this.DisplaySnackBar(this.GetString("ApiErrorMessageOthers"), "Ok");
                        return false;
                    default:
                        // Any other result counts as success: the event is tracked and the user is
                        // refreshed before true is returned.
                        var userId = Convert.ToString(this.UserProvider.CurrentUser.OaeUserId);
                        this.SegmentAnalytics.INTERVIEW_CANCELLED_CONFIRMED(userId);
                        await this.UserProvider.Refresh();
                        break;
                }
            }
            catch (Exception e)
            {
                // Exceptions go to the base handler and count as failure; the finally block clears
                // IsBusy on every path.
                this.OnApiError(e);
                return false;
            }
            finally
            {
                this.IsBusy = false;
            }

            return true;
        }

        private async System.Threading.Tasks.Task ShowInterviewNotFoundAlert()
        {
            await this.ModalService.InterviewNotFoundModalAsync();
            this.CloseAndRefreshInterview();
        }

        public string CancellationReason
        {
            get { return this.cancellationReason; }
            set { this.SetProperty(ref this.cancellationReason, value); }
        }

        public string CancelReasonInstruction
        {
            get { return this.cancelReasonInstruction; }
            set { this.SetProperty(ref this.cancelReasonInstruction, value); }
        }

        public string CancelInterviewButtonText
        {
            get { return this.cancelInterviewButtonText; }
            set { this.SetProperty(ref this.cancelInterviewButtonText, value); }
        }

        public bool ShowDeactivateDialog
        {
            get { return this.showDeactivateDialog; }
            set
            {
                // Opening the dialog hides the parent screen from accessibility, and closing it
                // restores it.
                this.SetProperty(ref this.showDeactivateDialog, value);
                this.KeepParentScreenVisibleToAccessibility = !value;
            }
        }

        public string DeactivateDialogMessage
        {
            get { return this.deactivateDialogMessage; }
            set { this.SetProperty(ref this.deactivateDialogMessage, value); }
        }

        public bool KeepParentScreenVisibleToAccessibility
        {
            get { return this.keepParentScreenVisibleToAccessibility; }
            set { this.SetProperty(ref this.keepParentScreenVisibleToAccessibility, value); }
        }

        /// <summary>
        /// Hides the dialog first, then cancels using the reason's CancellationCode rather than its
        /// text, and forces logout on success. It returns false only when the response reports
        /// failure; an exception goes to OnApiError and still yields true.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ConfirmDeactivateAccount()
        {
            this.ShowDeactivateDialog = false;
            this.SnackbarService.DismissSnackbar();
            this.IsBusy = true;
            try
            {
                // Guid.Parse throws FormatException when the interview id is not a GUID, and that
                // exception lands in the catch below.
                var response = await this.schedulingRepository.CancelInterview(this.interview.Id, new CancelInterviewRequest { Id = Guid.Parse(this.interview.Id), CanceledByEB = false, CancelReason = this.reason.CancellationCode });
                if (!response.Success)
                {
                    this.DisplaySnackBar(this.GetString("ApiErrorMessageOthers"), "Ok");
                    return false;
                }
                else
                {
                    await this.Logout();
                }
            }
            catch (Exception e)
            {
                this.OnApiError(e);
            }
            finally
            {
                this.IsBusy = false;
            }

            return true;
        }

        private async System.Threading.Tasks.Task Logout()
        {
            await this.logoutService.ForceLogout();
        }

        /// <summary>
        /// Removes this page from the navigation stack by name instead of going back modally.
        /// </summary>
        private async void Back()
        {
            await this.NavigationService.RemoveViewAsync("InterviewCancellationDisclaimerPage");
        }
    }
}
