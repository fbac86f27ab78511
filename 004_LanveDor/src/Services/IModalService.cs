/*
 * Contract for every modal the app shows, including alerts, action sheets and pushed modal pages,
 * plus the debug prompts for crashing the app, purging cached data and invalidating auth tokens.
 * Methods that return Task<bool> give a yes or no result from the modal. Methods that return a
 * plain Task give no result. Several method names match members of the ModalTitle enum.
 */
using System.Threading.Tasks;
using LanveDor.Common.TestTools;
using LanveDor.Services.Models;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor.Services
{
    public interface IModalService
    {
        Task DisplayPositionNotAvailableAlertAsync();
        Task DisplayOutboundCallNotLoggedAlertAsync(string callTo);
        Task<bool> DisplayResetPasswordAlertAsync(string msg);
        Task<bool> DisplayChangeLanguageRequestAsync();
        Task DisplayLanguageChangeDetectedAlertAsync();
        Task DisplayLoginExpiredAlertAsync();
        Task<bool> DisplayLeaveWithoutSavingAlertAsync();
        Task<bool> DisplayAppUpdateAlertAsync();
        Task<bool> DisplayNewAppUpdateAlertAsync();
        Task<bool> DisplayLogoutAlertAsync();
        Task<bool> DisplayConfirmAssignmentAlertAsync(string copy);
        Task<bool> DisplayNotComingAlertAsync();
        Task DisplayWaitingForServerAlertAsync();
        Task DisplayNoDeeplinkNotificationAlertAsync(InboxMessage message);
        /// <summary>
        /// Contacts are passed as a params array, so callers can list them one by one, and the
        /// result is a single string.
        /// </summary>
        Task<string> DisplayCallContactsActionSheet(params string[] contacts);
        Task DisplayMapErrorAlertAsync();
        Task DisplayBrowserUnavailableAlertAsync();
        Task DisplayCalendarUnavailableAlertAsync();
        Task<bool> DisplayPositiveReviewFollowUpAlert();
        Task<bool> DisplayNegativeReviewFollowUpAlert();
        Task DisplaySurveyExpiredAlertAsync(string jobTitle);
        Task DisplaySurveyCompletedAlertAsync(string jobTitle);
        Task DisplaySurveyNotFoundAlertAsync();
        Task DisplaySurveyInvalidEmailAlertAsync();
        Task DisplaySurveyInvalidPhoneAlertAsync();
        Task DisplaySurveyNegativeFeedBackContactAlertAsync();
        Task DisplaySurveyNegativeFeedBackDoNotContactAlertAsync();
        Task DisplayJobNotFoundModalAsync();
        Task DisplaySomethingWentWrontModalAsync();
        Task InterviewNotFoundModalAsync();
        Task InterviewNotFoundHomeScreenModalAsync();
        Task<bool> DisplayRunningLateCancelInterviewModalAsync();
        Task DisplayNoInterviewNecessaryModalAsync();
        Task<bool> DisplayOpenWebviewModal(string message);
        Task DisplayAssignmentInactiveReportLateModalAsync();
        Task DisplayAssignmentInactiveNoShowModalAsync();
        Task DisplaySurveyErrorModalAsync();
        /// <summary>
        /// Generic over the page type, which must derive from the Xamarin.Forms Page class. Both
        /// parameters and openedFrom are optional and default to null.
        /// </summary>
        Task PushModalPage<TModalPage>(NavigationParameters parameters = null, string openedFrom = null) where TModalPage : Page;
        Task PopModalPage();
        Task DisplayPWOInterestConfirmedMessage();
        Task<bool> DisplayAppUpdateOfflineAlertAsync();
        /// <summary>
        /// Both confirmation prompts return their answer as a bool, and ConfirmPurgeCacheData takes
        /// the name of the item to show.
        /// </summary>
        Task<bool> ConfirmCrashApp();
        Task<bool> ConfirmPurgeCacheData(string itemName);
        /// <summary>
        /// InvalidateAuthToken returns an AuthToken and ConfirmInvalidateAuthToken takes one and
        /// returns an ExpireAction, so their types let the two calls be chained.
        /// </summary>
        Task<AuthToken> InvalidateAuthToken();
        Task<ExpireAction> ConfirmInvalidateAuthToken(AuthToken authToken);
        Task InterviewCanceledModalAsync();
        Task<bool> DisplayNoDataChangedAsync();
        Task<bool> DisplayChangesSavedAsync();
        Task DisplayLateReportSubmitted(string message);
        Task DisplayTimeSlotsUnavailableAlertAsync(string title, string message);
        Task DisplayInterviewCheckInSubmitted(string message);
        /// <summary>
        /// The network error and login error modals also return a bool result.
        /// </summary>
        Task<bool> DisplayNetworkError();
        Task<bool> DisplayLoginError();
    }
}
