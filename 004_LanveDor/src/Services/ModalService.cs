/*
 * Shows the app's alerts, action sheets and overlay modal pages, and reports to analytics how each
 * alert or sheet was dismissed. Most public methods choose localized strings by resource key and
 * an analytics ModalTitle, then call DisplayAlertAndSendAnalytics or
 * DisplayActionSheetAndSendAnalytics. Those helpers show the dialog through Prism's page dialog
 * service and wait for a button. They then send TrackModalDismiss with the current user id, the
 * screen name from GetCurrentScreen and the English text of the pressed button, while a few
 * methods call the dialog service directly and send nothing. Modal pages take a separate path:
 * RegisterModalPage must first record a page type against its view model type in a static map
 * shared by every instance, and PushModalPage later resolves both from the container, initializes
 * the view model and pushes the page as an overlay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using Prism.Navigation;
using Xamarin.Forms;
using Page = Xamarin.Forms.Page;
using LanveDor.ViewModels;
using Prism.Common;
using Prism.Ioc;
using LanveDor.ViewModels.Modals;
using TestTools = LanveDor.Common.TestTools;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    /// <summary>
    /// In the analytics helpers, button labels travel as resource keys rather than display text,
    /// because each key is needed twice: once to localize the label and once to look up its English
    /// form for tracking.
    /// </summary>
    public class ModalService : IModalService
    {
        /// <summary>
        /// Format strings for the date and time parts of the call-not-logged message; in an English
        /// culture a call at 2:05 PM on March 3 gives "Mar 3" and "02:05 PM".
        /// </summary>
        private const string MONTH_DAY_DATE_FORMAT = "MMM d";
        private const string HOUR_MINUTE_DATE_FORMAT = "hh:mm tt";

        private readonly Prism.Services.IPageDialogService pageDialogService;

        /// <summary>
        /// Maps each modal page type to its view model type. It is static, so a registration made
        /// through RegisterModalPage is seen by every ModalService instance, and registering the
        /// same page again replaces its view model type.
        /// </summary>
        private static Dictionary<Type, Type> registeredModals { get; } = new Dictionary<Type, Type>();

        private readonly IOverlayNavigationService overlayNavigationService;
        private readonly IUserProvider _userProvider;
        private readonly ISegmentAnalytics _segmentAnalytics;

        /// <summary>
        /// Analytics and the user provider may be absent: the tracking helpers skip tracking when
        /// analytics is null, and they fall back to an empty user id when there is no provider or
        /// current user.
        /// </summary>
        public ModalService(
            Prism.Services.IPageDialogService pageDialogService,
            IOverlayNavigationService overlayNavigationService,
            ISegmentAnalytics segmentAnalytics,
            IUserProvider userProvider)
        {
            this.pageDialogService = pageDialogService;
            this.overlayNavigationService = overlayNavigationService;
            _segmentAnalytics = segmentAnalytics;
            _userProvider = userProvider;
        }

        /// <summary>
        /// Bypasses the analytics helper, so no dismiss event is recorded. Format arguments 0, 1
        /// and 2 are the number or name called, the month-day date and the hour-minute time, all
        /// read from the local clock.
        /// </summary>
        public Task DisplayOutboundCallNotLoggedAlertAsync(string callTo)
        {
            var title = ResourceHelper.GetString("CallNotLogged");
            var msg = string.Format(ResourceHelper.GetString("CallNotLoggedMessageFormat"), callTo,
                DateTime.Now.ToLocalizedString(MONTH_DAY_DATE_FORMAT),
                DateTime.Now.ToLocalizedString(HOUR_MINUTE_DATE_FORMAT));
            var cancel = ResourceHelper.GetString("Ok");

            return pageDialogService.DisplayAlertAsync(title, msg, cancel);
        }

        /// <summary>
        /// There is no title, the message is the caller's ready text, and with only a cancel key
        /// the alert has a single button.
        /// </summary>
        public Task<bool> DisplayResetPasswordAlertAsync(string msg)
        {
          return DisplayAlertAndSendAnalytics(ModalTitle.ResetPassword, string.Empty, msg, "Ok");
        }

        public Task DisplayPositionNotAvailableAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.PositionNotAvailable, ResourceHelper.GetString("PositionNotAvailable"),
                ResourceHelper.GetString("NoMorePositionsAvailableForOffer"), "Ok");
        }

        /// <summary>
        /// Returns true only when Confirm is pressed; Cancel gives false.
        /// </summary>
        public Task<bool> DisplayChangeLanguageRequestAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.ChangeLanguageRequested, ResourceHelper.GetString("ChangeLanguageTitle"),
                ResourceHelper.GetString("ChangeLanguageAlert"), "Cancel", "Confirm");
        }

        public Task DisplayLanguageChangeDetectedAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.ChangeLanguageDetected, ResourceHelper.GetString("LanguageChangedTitle"),
                ResourceHelper.GetString("LanguageChangedMessage"), "Ok");
        }

        public Task DisplayLoginExpiredAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.LoginExpired, ResourceHelper.GetString("LoginExpiredTitle"),
                ResourceHelper.GetString("LoginExpiredMessage"), "Ok");
        }

        /// <summary>
        /// True means Discard was pressed.
        /// </summary>
        public Task<bool> DisplayLeaveWithoutSavingAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.LeaveWithoutSaving, ResourceHelper.GetString("LeaveWithoutSaving"),
                ResourceHelper.GetString("YouHaveNotSavedChanges"), "Cancel", "Discard");
        }

        public Task<bool> DisplayAppUpdateAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.AppUpdate, ResourceHelper.GetString("AppUpdate"),
                string.Format(ResourceHelper.GetString("NewVersionAvailable"), App.BrandName), "Cancel", "Update");
        }

        /// <summary>
        /// Shares ModalTitle.AppUpdate with DisplayAppUpdateAlertAsync. Both log Update on accept,
        /// so in analytics only a dismissal tells them apart, logged as the English text of Later
        /// here versus Cancel there.
        /// </summary>
        public Task<bool> DisplayNewAppUpdateAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.AppUpdate, ResourceHelper.GetString("NewAppUpdate"),
                ResourceHelper.GetString("AppNewVersionAvailable"), "Later", "Update");
        }

        public Task<bool> DisplayLogoutAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.ConfirmLogout, ResourceHelper.GetString("LogOut"),
                ResourceHelper.GetString("LogoutMessage"), "Cancel", "LogOut");
        }

        /// <summary>
        /// The caller's copy is shown as the message unchanged, while the title and buttons are
        /// localized.
        /// </summary>
        public Task<bool> DisplayConfirmAssignmentAlertAsync(string copy)
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.ConfirmAssignment, ResourceHelper.GetString("ConfirmAssignment"),
                copy, "Cancel", "Accept");
        }

        public Task<bool> DisplayNotComingAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.ReportNotComing, ResourceHelper.GetString("NotComingToday"),
                string.Format(ResourceHelper.GetString("NotComingAlertFormat"), App.BrandName), "Cancel", "Confirm");
        }

        public Task DisplayWaitingForServerAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.WaitingForServer, string.Empty,
                ResourceHelper.GetString("WaitingForServer"), "Ok");
        }

        /// <summary>
        /// Title and description fall back to their default resources independently. A message with
        /// a title but no description shows its own title over the default body, and a null message
        /// uses both defaults.
        /// </summary>
        public Task DisplayNoDeeplinkNotificationAlertAsync(InboxMessage message)
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.NoDeeplinkNotification,
                message?.Title ?? ResourceHelper.GetString("NO_DEEPLINK_TITLE"),
                message?.Description ?? ResourceHelper.GetString("NO_DEEPLINK_BODY"),
                "Ok");
        }

        /// <summary>
        /// The contacts become the sheet's option buttons, and there is no destructive button. The
        /// returned string is the text of the button pressed.
        /// </summary>
        public Task<string> DisplayCallContactsActionSheet(params string[] contacts)
        {
            return DisplayActionSheetAndSendAnalytics(ModalTitle.PhoneIcon, ResourceHelper.GetString("SelectAContact"),
                "Cancel", null, contacts);
        }

        public Task DisplayMapErrorAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.MapAppUnavailable, ResourceHelper.GetString("MapAppUnavailableTitle"),
                ResourceHelper.GetString("MapAppUnavailableBody"), "Ok");
        }

        public Task DisplayBrowserUnavailableAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.WebBrowserUnavailable, ResourceHelper.GetString("WebBrowserUnavailableTitle"),
                ResourceHelper.GetString("WebBrowserUnavailableBody"), "Ok");
        }

        public Task DisplayCalendarUnavailableAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.CalendarUnavailable, ResourceHelper.GetString("CalendarUnavailableTitle"),
                ResourceHelper.GetString("CalendarUnavailableBody"), "Ok");
        }

        /// <summary>
        /// The runtime platform decides which store name goes into the prompt: Android gets the
        /// GooglePlayStore string and every other platform gets the AppStore string. True means
        /// OkSure was pressed.
        /// </summary>
        public Task<bool> DisplayPositiveReviewFollowUpAlert()
        {
            var isAndroid = Device.RuntimePlatform == Device.Android;

            var title = GetString("ReviewPromptTitle");
            var storeName = GetString(isAndroid ? "GooglePlayStore" : "AppStore");
            var msg = ResourceHelper.GetFormattedString("ReviewPromptMessageFormat", storeName);

            return DisplayAlertAndSendAnalytics(ModalTitle.AppRatingRequest, title, msg, "NoThanksComma", "OkSure");
        }

        public Task<bool> DisplayNegativeReviewFollowUpAlert()
        {
            var title = GetString("FeedbackPromptTitle");
            var msg = GetString("FeedbackPromptMessage");

            return DisplayAlertAndSendAnalytics(ModalTitle.AppFeedbackRequest, title, msg, "NoThanksComma", "OkSure");
        }

        // Survey
        public Task DisplaySurveyExpiredAlertAsync(string jobTitle)
        {
            // The job title fills argument 0 of the localized message format.
            return DisplayAlertAndSendAnalytics(ModalTitle.SurveyExpired, ResourceHelper.GetString("SurveyExpiredAlertTitle"),
                string.Format(ResourceHelper.GetString("SurveyExpiredAlertMessageFormat"), jobTitle), "Ok");
        }

        public Task DisplaySurveyCompletedAlertAsync(string jobTitle)
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.SurveyCompleted, ResourceHelper.GetString("SurveyCompletedAlertTitle"),
                string.Format(ResourceHelper.GetString("SurveyCompletedAlertMessageFormat"), jobTitle), "Ok");
        }

        public Task DisplaySurveyNotFoundAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.SurveyNotFound, ResourceHelper.GetString("SurveyNotFoundAlertTitle"),
                ResourceHelper.GetString("SurveyNotFoundAlertMessage"), "Ok");
        }

        public Task DisplaySurveyInvalidEmailAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.InvalidEmailAddress, string.Empty,
                ResourceHelper.GetString("SurveyPleaseEnterValidEmailMessage"), "Ok");
        }

        public Task DisplaySurveyInvalidPhoneAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.InvalidPhoneNumber, string.Empty,
                ResourceHelper.GetString("SurveyPleaseEnterValidPhoneMessage"), "Ok");
        }

        public Task DisplaySurveyNegativeFeedBackContactAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.SurveyFinishedNegativeContact,
                ResourceHelper.GetString("SurveyFinishedNegativeFeedbackTitle"),
                string.Format(ResourceHelper.GetString("SurveyFinishedNegativeFeedbackContactMe"), App.BrandName), "Ok");
        }

        public Task DisplaySurveyNegativeFeedBackDoNotContactAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.SurveyFinishedNegativeDontContact, ResourceHelper.GetString("SurveyFinishedNegativeFeedbackTitle"),
                ResourceHelper.GetString("SurveyFinishedNegativeFeedbackDontContactMe"), "Ok");
        }

        public Task DisplayJobNotFoundModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.JobNotFound, ResourceHelper.GetString("JobNotFoundTitle"),
                string.Format(ResourceHelper.GetString("JobNotFoundMessage"), App.BrandName), "Ok");
        }

        public Task DisplaySomethingWentWrontModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.SomethingWentWrong, string.Empty, ResourceHelper.GetString("ApiErrorMessageOthers"), "Ok");
        }

        public Task<bool> DisplayRunningLateCancelInterviewModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.InterviewLateCancel, ResourceHelper.GetString("InterviewLateCancelModalTitle"),
                ResourceHelper.GetString("InterviewLateCancelModalMessage"), "No", "Yes");
        }

        /// <summary>
        /// The caller's message is shown with no title; true means Open was pressed.
        /// </summary>
        public Task<bool> DisplayOpenWebviewModal(string message)
        {
           return DisplayAlertAndSendAnalytics(ModalTitle.Webview, string.Empty,
             message, "Cancel", "Open");
        }

        /// <summary>
        /// Skips analytics. "Ok" is handed straight to the dialog as the cancel label instead of
        /// being looked up as a resource key, and with a null accept label the alert has one
        /// button.
        /// </summary>
        public Task<bool> DisplayNetworkError()
        {
            string title = ResourceHelper.GetString("NetworkErrorTitle");
            string message = ResourceHelper.GetString("NetworkErrorMessage");

            return DisplayAlertAsync(title, message, null, "Ok");
        }

        // ActionSheet
        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons)
        {
            // Thin pass-through to Prism's action sheet; the title and all labels must already be
            // display text.
            return pageDialogService.DisplayActionSheetAsync(title, cancelButton, destroyButton, otherButtons);
        }

        /// <summary>
        /// Builds an action sheet from an enum: every value except default(TEnum) becomes an option
        /// labelled by its GetDescription text, and the pressed label is mapped back to its value
        /// by position.
        /// </summary>
        async Task<TEnum> DisplayActionSheetAsync<TEnum>(string title, string cancelButton)
            where TEnum : struct, IConvertible
        {
            // Enum.GetValues returns the values sorted by their underlying numbers. For example,
            // for None=0, A=1 and B=2 the sheet offers A then B, and None is dropped as the
            // default.
            var enums = Enum.GetValues(typeof(TEnum)).Cast<Enum>()
                .Where(t => !t.Equals(default(TEnum)));
            var descriptions = enums.Select(at => at.GetDescription()).ToArray();
            var result = await DisplayActionSheetAsync(title, cancelButton, null, descriptions);

            // The cancel label is compared exactly as it was passed in, so pressing it counts as
            // no choice.
            if (result.IsNotEmpty() && result != cancelButton)
            {
                var enumAsEnumerable = ((IEnumerable<object>)enums).ToList();
                // The descriptions and enums sequences share one order, so the index of the
                // pressed label in descriptions picks the matching value. If two values share a
                // description, IndexOf finds the first one.
                var returnValue = enumAsEnumerable.ElementAt(Array.IndexOf(descriptions, result));

                return (TEnum)returnValue;
            }

            // Reached on cancel or an empty result, so the caller gets default(TEnum), a value the
            // sheet never offers.
            return default(TEnum);
        }

        // Alert
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
        {
            // Prism returns true when the accept button is pressed and false for the cancel
            // button.
            return pageDialogService.DisplayAlertAsync(title, message, acceptButton, cancelButton);
        }

        /// <summary>
        /// Central alert path. Labels are localized from their keys with VisualDesign.IsAndroid as
        /// the second argument to ResourceHelper.GetString, and a blank accept key gives a
        /// single-button alert. Once the user answers, one dismiss event is tracked.
        /// </summary>
        async Task<bool> DisplayAlertAndSendAnalytics(ModalTitle analyticsTitle, string title, string message,
            string cancelKey, string acceptKey = null)
        {
            var result = await DisplayAlertAsync(title, message,
                String.IsNullOrWhiteSpace(acceptKey) ? null : ResourceHelper.GetString(acceptKey, VisualDesign.IsAndroid),
                    ResourceHelper.GetString(cancelKey, VisualDesign.IsAndroid));

            if (_segmentAnalytics != null)
            {
                // Convert.ToString turns a missing provider, user or id into an empty string, so
                // tracking still runs when nobody is signed in.
                var userOaeId = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                // Logs the English text of the pressed button's key, so the recorded label is the
                // same in every user language; a false result logs the cancel key.
                _segmentAnalytics.TrackModalDismiss(userOaeId, GetCurrentScreen(), 
                    analyticsTitle, result ? ResourceHelper.GetEnglishString(acceptKey) : ResourceHelper.GetEnglishString(cancelKey));
            }

            return result;
        }

        /// <summary>
        /// Action-sheet counterpart of DisplayAlertAndSendAnalytics: only the cancel and
        /// destructive keys are localized. Option buttons are shown as given, and the pressed text
        /// is returned to the caller unchanged.
        /// </summary>
        async Task<string> DisplayActionSheetAndSendAnalytics(ModalTitle analyticsTitle, string title, string cancelButtonKey,
            string destroyButtonKey, params string[] otherButtons)
        {
            var cancelButton = ResourceHelper.GetString(cancelButtonKey, VisualDesign.IsAndroid);
            var buttonPressed = await DisplayActionSheetAsync(title,
                cancelButton, String.IsNullOrWhiteSpace(destroyButtonKey) ? null : ResourceHelper.GetString(destroyButtonKey, VisualDesign.IsAndroid), otherButtons);
                
            // Option labels may carry detail after an em dash, and only the trimmed part before it
            // is tracked; for example, "Office — ext 12" is logged as "Office". Null or empty
            // results pass through unchanged.
            var analyticsButtonTitle = buttonPressed.IsNotEmpty() && buttonPressed.Contains("—") ? 
                buttonPressed.Substring(0, buttonPressed.IndexOf('—')).Trim() : buttonPressed;

            if (_segmentAnalytics != null)
            {
                var userOaeId = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);

                // A press on Cancel is logged as the English text of the cancel key, and any other
                // press is logged by its trimmed label, which is not translated.
                _segmentAnalytics.TrackModalDismiss(userOaeId, GetCurrentScreen(),
                    analyticsTitle, analyticsButtonTitle == cancelButton ? ResourceHelper.GetEnglishString(cancelButtonKey) : analyticsButtonTitle);
            }

            return buttonPressed;
        }

        /// <summary>
        /// Returns the screen name held by the view model of the page currently shown under the
        /// app's main page. It returns null when that view model is not a
        /// NavigationAwareViewModelBase.
        /// </summary>
        string GetCurrentScreen()
        {
            var currentPageModel = PageUtilities.GetCurrentPage(App.CurrentApp.MainPage).BindingContext;
            
            if (!(currentPageModel is NavigationAwareViewModelBase navigationAwareViewModelBase))
            {
                return null;
            }

            return navigationAwareViewModelBase.Page;
        }

        /// <summary>
        /// Shortcut used by the review prompts; allCaps defaults to false, whereas the analytics
        /// helpers pass VisualDesign.IsAndroid for button labels.
        /// </summary>
        private string GetString(string key, bool allCaps = false)
        {
            return ResourceHelper.GetString(key, allCaps);
        }
      
        public Task InterviewNotFoundModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.InterviewNotFound, ResourceHelper.GetString("InterviewNotFoundTitle"),
                ResourceHelper.GetString("InterviewNotFoundMessage"), "Ok");
        }

        /// <summary>
        /// Same title and analytics name as InterviewNotFoundModalAsync, but with the home-screen
        /// message body.
        /// </summary>
        public Task InterviewNotFoundHomeScreenModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.InterviewNotFound, ResourceHelper.GetString("InterviewNotFoundTitle"),
                ResourceHelper.GetString("HomeScreenInterviewNotFoundMessage"), "Ok");
        }

        public Task DisplayNoInterviewNecessaryModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.NoInterviewNecessary, ResourceHelper.GetString("InterviewNoInterviewNecessaryTitle"),
                ResourceHelper.GetString("InterviewNoInterviewNecessaryMessage"), "Ok");
        }

        public Task DisplayAssignmentInactiveNoShowModalAsync() =>
            DisplayAssignmentInactiveModalAsync(ModalTitle.AssignmentInactiveNoShow);

        public Task DisplayAssignmentInactiveReportLateModalAsync() =>
            DisplayAssignmentInactiveModalAsync(ModalTitle.AssignmentInactiveReportLate);

        /// <summary>
        /// Both public variants above show this same title and body and differ only in the
        /// ModalTitle sent to analytics.
        /// </summary>
        Task DisplayAssignmentInactiveModalAsync(ModalTitle title) =>
            DisplayAlertAndSendAnalytics(title, ResourceHelper.GetString("AssignmentInactiveTitle"),
                ResourceHelper.GetString("AssignmentInactiveBody"), "Ok");

        public Task DisplaySurveyErrorModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.SurveyError, ResourceHelper.GetString("SurveyErrorMessageTitle"),
                ResourceHelper.GetString("SurveyErrorMessage"), "Ok");
        }

        /// <summary>
        /// Must be called for a page before PushModalPage can show it. It registers the page and
        /// view model with the Prism container and records their pairing in the shared static map.
        /// </summary>
        public static void RegisterModalPage<TModalPage, TViewModel>(IContainerRegistry containerRegistry)
            where TModalPage : Page
        {
            containerRegistry.Register<TModalPage>();
            containerRegistry.Register<TViewModel>();

            registeredModals[typeof(TModalPage)] = typeof(TViewModel);
        }

        /// <summary>
        /// Builds a registered modal page outside Prism navigation: the page and view model come
        /// from the container, the view model is bound by hand, and the page is shown through the
        /// overlay service. An unregistered page type throws ArgumentException before anything is
        /// resolved.
        /// </summary>
        public async Task PushModalPage<TModalPage>(NavigationParameters parameters = null, string openedFrom = null) where TModalPage : Page
        {
            if (registeredModals.TryGetValue(typeof(TModalPage), out var viewModelType))
            {
                var page = App.CurrentApp.Container.Resolve<TModalPage>();
                var viewModel = App.CurrentApp.Container.Resolve(viewModelType);

                if (viewModel is BaseBottomModalViewModel baseModalViewModel)
                {
                    // The opening screen is the caller's openedFrom if given, otherwise the
                    // current screen. Because this runs before the overlay is pushed,
                    // GetCurrentScreen still sees the underlying page.
                    baseModalViewModel.CurrentPage = openedFrom ?? GetCurrentScreen();
                }

                if (viewModel is IInitializeAsync initializeAsyncViewModel)
                {
                    // Awaited before BindingContext is set, so the page never binds to a view
                    // model that has not finished initializing; parameters may be null.
                    await initializeAsyncViewModel.InitializeAsync(parameters);
                }

                page.BindingContext = viewModel;

                await overlayNavigationService.PushOverlay(page);
            }
            else
            {
                throw new ArgumentException($"No such page: {typeof(TModalPage)}.");
            }
        }

        /// <summary>
        /// Delegates to the same overlay service that PushModalPage pushed onto.
        /// </summary>
        public Task PopModalPage()
        {
            return overlayNavigationService.PopOverlay();
        }

        public Task DisplayPWOInterestConfirmedMessage()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.AcceptPWO, ResourceHelper.GetString("Thanks"),
                ResourceHelper.GetString("PWO_InterestedConfirmed"), "Ok");
        }

        /// <summary>
        /// True means Update was pressed; Dismiss gives false.
        /// </summary>
        public Task<bool> DisplayAppUpdateOfflineAlertAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.OfflineData, ResourceHelper.GetString("OfflineData"),
                string.Format(ResourceHelper.GetString("AssignmentOutOfDate"), App.BrandName), "Dismiss", "Update");
        }

        /// <summary>
        /// Skips analytics. The question is the title, there is no message, and true means CrashNow
        /// was pressed.
        /// </summary>
        public Task<bool> ConfirmCrashApp()
        {
            return DisplayAlertAsync(ResourceHelper.GetString("CrashApp"), null, ResourceHelper.GetString("CrashNow"), ResourceHelper.GetString("Nevermind"));
        }

        /// <summary>
        /// The formatted title names the item; true means PurgeNow was pressed.
        /// </summary>
        public Task<bool> ConfirmPurgeCacheData(string itemName)
        {
            return DisplayAlertAsync(ResourceHelper.GetFormattedString("ConfirmPurgeCacheMessage", itemName), null, ResourceHelper.GetString("PurgeNow"), ResourceHelper.GetString("Nevermind"));
        }

        /// <summary>
        /// Offers every TestTools.AuthToken value except its default, which is returned on cancel.
        /// </summary>
        public Task<TestTools.AuthToken> InvalidateAuthToken()
        {
            return DisplayActionSheetAsync<TestTools.AuthToken>(ResourceHelper.GetString("WhichToken"), "Cancel");
        }

        /// <summary>
        /// Offers every TestTools.ExpireAction except its default for the chosen token. The literal
        /// "Nevermind" is the cancel label, and choosing it returns the default value.
        /// </summary>
        public Task<TestTools.ExpireAction> ConfirmInvalidateAuthToken(TestTools.AuthToken authToken)
        {
            return DisplayActionSheetAsync<TestTools.ExpireAction>(ResourceHelper.GetFormattedString("InvalidateFormat", authToken.GetDescription()), "Nevermind");
        }

        public Task InterviewCanceledModalAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.InterviewCanceled, ResourceHelper.GetString("InterviewCanceledTitle"),
                ResourceHelper.GetString("InterviewCanceledMessage"), "Ok");
        }

        /// <summary>
        /// Only a cancel key is given, so the alert has one button.
        /// </summary>
        public Task<bool> DisplayNoDataChangedAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.NoDataChange, ResourceHelper.GetString("NoDataChange"),
                ResourceHelper.GetString("YouHaveNotMadeChanges"), "Ok");
        }

        public Task<bool> DisplayChangesSavedAsync()
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.ChangesSaved, ResourceHelper.GetString("Settings"),
                ResourceHelper.GetString("ChangesSaved"), "Ok");
        }

        public Task DisplayLateReportSubmitted(string message)
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.RunningLate, ResourceHelper.GetString("RunningLate"), message, "Ok");
        }

        /// <summary>
        /// The title and message come from the caller and are shown unchanged.
        /// </summary>
        public Task DisplayTimeSlotsUnavailableAlertAsync(string title, string message)
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.TimeSlotsUnavailable, title, message, "Ok");
        }

        public Task DisplayInterviewCheckInSubmitted(string message)
        {
            return DisplayAlertAndSendAnalytics(ModalTitle.ImHere, ResourceHelper.GetString("CheckIn"), message, "Ok");
        }

        /// <summary>
        /// Skips analytics. As in DisplayNetworkError, "Ok" is passed as literal button text rather
        /// than a resource key.
        /// </summary>
        public Task<bool> DisplayLoginError()
        {
            var title = ResourceHelper.GetString("LoginErrorTitle");
            var message = ResourceHelper.GetString("UserNamePasswordIncorrect");
            var accept = "Ok";

            return DisplayAlertAsync(title, message, null, accept);
        }
    }
}
