/*
 * Drives the in-app inbox. It loads stored messages from the message-center repository into
 * Messages, reacts to navigation parameters that point at a pushed message, and routes a tapped
 * message to a website, an in-app page or an alert. InitializeAsync runs in a fixed order: first
 * the optional notifications soft-ask dialog, then the first load, then the two push-message
 * checks, which depend on Messages already being filled. Opening the website, showing an alert or
 * deleting a message each reloads the list afterwards, so the bound collection follows the
 * repository. Failures while loading or tapping go to ErrorHandingService, while the push-message
 * checks only log.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Environment;
using System.Linq;
using LanveDor.Services.Repositories;
using LanveDor.Extensions;
using LanveDor.Services.Providers;
using LanveDor.Services.Analytics;
using LanveDor.Common;
using Newtonsoft.Json;
using LanveDor.Views;
using Rg.Plugins.Popup.Services;

namespace LanveDor.ViewModels
{
    public class NotificationsPageViewModel : NavigationAwareViewModelBase
    {
        readonly IModalService modalService;
        private ObservableCollection<InboxMessage> messages;
        private readonly IMessageCenterRepository messageCenterRepository;
        /// <summary>
        /// Set from the IsShortcut navigation parameter on each OnNavigatedTo and exposed read-only
        /// through OpenedFromShortcut.
        /// </summary>
        bool openedFromShortcut;
        IConfigProvider ConfigProvider { get; }
        ISingleSignOnService SingleSignOnService { get; }
        IBrowser Browser { get; }

        public NotificationsPageViewModel(INavigationService navigationService,
                                          IMessageCenterRepository messageCenterRepository,
                                          IUserProvider userProvider,
                                          IConfigProvider configProvider,
                                          ISingleSignOnService singleSignOnService,
                                          IBrowser browser,
                                          IModalService modalService)
            : base(navigationService, userProvider)
        {
            this.messageCenterRepository = messageCenterRepository;
            this.modalService = modalService;
            ConfigProvider = configProvider;
            SingleSignOnService = singleSignOnService;
            Browser = browser;
            MessageOpenedCommand = new DelegateCommand<InboxMessage>(OnMessageOpened);
        }

        public override string Page { get { return "Notifications"; } }

        public ObservableCollection<InboxMessage> Messages
        {
            get { return messages; }
            set { SetProperty(ref messages, value); }
        }

        public DelegateCommand<InboxMessage> MessageOpenedCommand { get; set; }

        public bool OpenedFromShortcut => openedFromShortcut;

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                // Because the field is passed as an out argument, the call always assigns it, even
                // when the IsShortcut key is absent.
                parameters.TryGetValue("IsShortcut", out openedFromShortcut);
            }

            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Notifications");

            base.OnNavigatedTo(parameters);
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);

            await RequestShowNotificationsDialog();

            // This must come before both checks below, because CheckShouldShowMessage looks the
            // pushed id up in Messages, which stays null until a load succeeds.
            await LoadMessages();
            await CheckShouldShowMessage(parameters);
            await CheckShouldDismissUnavailableSurvey(parameters);
		}

        async Task CheckShouldDismissUnavailableSurvey(INavigationParameters parameters)
        {
            try
            {
                parameters.TryGetValue("surveyUnavailable", out bool showSurveyUnavailableMessage);
                parameters.TryGetValue("PushMessageId", out string messageId);
                // Needs both a true surveyUnavailable flag and a non-empty PushMessageId; the
                // message is deleted from the repository and the list is reloaded so it drops out
                // of view.
                if (showSurveyUnavailableMessage && messageId.IsNotEmpty())
                {
                    await messageCenterRepository.DeleteMessage(messageId);
                    await LoadMessages();
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        async Task CheckShouldShowMessage(INavigationParameters parameters)
        {
            try
            {
                // Only a PushMessageId that matches an already loaded message is acted on; an
                // unknown id, or a failed load that left Messages null, does nothing.
                if (parameters.TryGetValue("PushMessageId", out string messageId))
                {
                    var inboxMessage = Messages?.FirstOrDefault(m => m.Id == messageId);
                    if (inboxMessage != null)
                    {
                        // The message is marked read before the alert is awaited, and the list is
                        // reloaded once the alert call completes.
                        messageCenterRepository.ReadMessage(inboxMessage.Id);
                        await modalService.DisplayNoDeeplinkNotificationAlertAsync(inboxMessage);
                        await LoadMessages();
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Replaces Messages with a new collection rather than editing the old one, so the
        /// SetProperty in the setter raises a change for the binding. If the repository call
        /// throws, the previous collection stays and the error goes to ErrorHandingService; IsBusy
        /// is cleared in the finally block either way.
        /// </summary>
        async Task LoadMessages()
        {
            try
            {
                IsBusy = true;
                var messagesList = await messageCenterRepository.GetAllMessages();
                Messages = new ObservableCollection<InboxMessage>(messagesList);
            }
            catch (Exception e)
            {
                ErrorHandingService.RaiseException(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Handles a tapped row in priority order: a Reason containing Interview, CheckInReminder
        /// or Appointment opens the website; a /survey deeplink navigates relatively as a modal;
        /// any other deeplink that resolves to a path other than this page's own route goes to the
        /// app's push navigation; anything else shows the no-deeplink alert. Being async void, it
        /// catches and reports its own exceptions.
        /// </summary>
        async void OnMessageOpened(InboxMessage message)
        {
            try
            {
                Log.Trace(this, "{$message}", message);
                messageCenterRepository.ReadMessage(message.Id);
                TrackSegmentAnalytics(message);
                if (message?.Reason != null && (message.Reason.Contains("Interview") ||
                                                message.Reason.Contains("CheckInReminder") ||
                                                message.Reason.Contains("Appointment")))
                {
                    // The website path ignores the deeplink entirely; the list is reloaded
                    // afterwards so the new read state shows.
                    OpenWebsite();
                    await LoadMessages();
                    return;
                }
                if (ShouldUseRelativeNavigation(message.Deeplink, out bool useModalNavigation))
                {
                    var page = DeeplinkHandler.DeeplinkToRelativePage(message.Deeplink, out NavigationParameters parameters, message.Id);
                    // If the survey link yields no page name, the method ends after this block
                    // with no alert and no reload.
                    if (page.IsNotEmpty())
                    {
                        var user_id = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                        SegmentAnalytics.TRACK_DEEPLINK_CLICKED(user_id, page);
                        // Opened is tracked only after NavigateAsync completes, so a navigation
                        // that throws records a click but no open.
                        await NavigationService.NavigateAsync(page, parameters, useModalNavigation);
                        SegmentAnalytics.TRACK_DEEPLINK_OPENED(user_id, page);
                        return;
                    }
                }
                else
                {
                    var navigationDeeplinkPath = DeeplinkHandler.GetNavigationDeeplinkPath(message?.Deeplink, message.Id);
                    // An empty path, or the fixed route ending in NotificationsPage, falls through
                    // to the alert instead of navigating.
                    if (!string.IsNullOrEmpty(navigationDeeplinkPath) && !navigationDeeplinkPath.Equals("app:///MainNavigationPage/Navigation/HomeMainPage/NotificationsPage"))
                    {
                        await App.CurrentApp.NavigateFromPushNotification(navigationDeeplinkPath, message?.Deeplink);
                        return;
                    }
                    else
                    {
                        await modalService.DisplayNoDeeplinkNotificationAlertAsync(message);
                        await LoadMessages();
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandingService.RaiseException(e);
            }
        }

        public void TrackSegmentAnalytics(InboxMessage message)
        {
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.NOTIFICATION_CLICKED(userId, message.Title);
        }

        bool ShouldUseRelativeNavigation(string deeplink, out bool useModalNavigation)
        {
            Uri.TryCreate(deeplink, UriKind.Absolute, out Uri uri);
            if (uri?.AbsolutePath == "/survey")
            {
                useModalNavigation = true;
                return true;
            }
            useModalNavigation = false;
            return false;
		}

        private async Task RequestShowNotificationsDialog()
        {
            // The InboxOpened event is registered as happened before the dialog is displayed.
            if (await ShouldShowNotificationsDialogAsync(AppEvents.InboxOpened))
            {
                EventsRepository.RegisterHappened(AppEvents.InboxOpened, true);
                string title = GetString("NotificationsDialogTitleInbox");
                string message = GetFormattedString("NotificationsDialogMessageInboxFormat", App.BrandName);
                DisplayNotificationsDialog(message: message, title: title, ModalTitle.NotificationSoftAskNotifications);
            }
        }

        /// <summary>
        /// Builds the brand's absolute Dashboard URL, wraps it in a single sign-on URL and opens it
        /// in the browser. Failures go to OnApiError and are not rethrown, so OnMessageOpened still
        /// reloads the list afterwards.
        /// </summary>
        private void OpenWebsite()
        {
            Log.Trace(this);

            try
            {
                var pathAndQuery = ConfigProvider.GetBrandAbsoluteUrl("/Dashboard");
                var url = SingleSignOnService.CreateSingleSignOnUrl(pathAndQuery);
                Browser.OpenUrlInBrowser(url);

                // The null-conditional chain keeps a missing provider or user from throwing at
                // this point.
                var userId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                SegmentAnalytics.TrackOpenExternalWebview(userId, url, "Notifications");
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
        }
    }
}
