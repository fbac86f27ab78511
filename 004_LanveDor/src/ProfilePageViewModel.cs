/*
 * Tracks which child page a profile screen shows and hands page-specific behavior to that child. A
 * page change in the view invokes OnPageChangedCommand with the newly shown child view model.
 * OnPageChanged stores that child, clears snackbars and reports the selection to analytics, so
 * Page and DisplayNotificationsDialog then answer for that child. Showing the pay stubs child sets
 * a flag. When navigation away is requested, CanNavigateAsync may then add a pay stub notification
 * prompt to the outgoing parameters before deferring to the base check.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using Prism.Common;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor
{
    public class ProfilePageViewModel : NavigationAwareViewModelBase
    {
        /// <summary>
        /// Set the first time the pay stubs child is shown; nothing in this class clears it, so it
        /// stays true for the life of this instance.
        /// </summary>
        private bool hasViewedPayStubs;
        /// <summary>
        /// Child view model last passed to OnPageChanged; null until the first page change.
        /// </summary>
        private object currentViewModel;
        private Command onPageChangedCommand;

        public ProfilePageViewModel(INavigationService navigationService, IUserProvider userProvider)
            : base(navigationService, userProvider)
        {
            OnPageChangedCommand = new Command(OnPageChanged);
        }

        public Command OnPageChangedCommand
        {
            get { return onPageChangedCommand; }
            set { SetProperty(ref onPageChangedCommand, value); }
        }

        public override string Page
        {
            // Null before any page change, or when the current child is not a
            // NavigationAwareViewModelBase.
            get { return (currentViewModel as NavigationAwareViewModelBase)?.Page; }
        }

        public override async Task<bool> CanNavigateAsync(INavigationParameters parameters)
        {
            if (hasViewedPayStubs)
            {
                // Runs before the base check so any dialog entries are already in parameters when
                // navigation proceeds.
                await AddNotificationParameters(parameters);
            }

            return await base.CanNavigateAsync(parameters);
        }

        public override void DisplayNotificationsDialog(string message, string title, ModalTitle type)
        {
            // Does nothing when no child is shown or the child is not a
            // NavigationAwareViewModelBase.
            if (currentViewModel is NavigationAwareViewModelBase viewModel)
            {
                var analyticsTitle = type;
                viewModel.DisplayNotificationsDialog(message, title, analyticsTitle);
            }
        }

        private void OnPageChanged(object viewModel)
        {
            // Clears snackbars left by the previous child before the stored child is replaced.
            SnackbarService.CleanupBeforeNavigation();

            currentViewModel = viewModel;

            if (currentViewModel is PayStubsPageViewModel)
            {
                hasViewedPayStubs = true;
            }

            NavigationService.GetSecureServices().RolloverUnlock();
            TrackSegmentAnalytics(viewModel);
        }

        public void TrackSegmentAnalytics(object viewModel)
        {
            // Computed before the type checks; a child other than the three listed sends no event.
            var id = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            if (viewModel is PayStubsPageViewModel)
            {
                SegmentAnalytics.PROFILE_OPTION_SELECTED(id, "PayStubs");
            }
            else if (viewModel is MyActivityPageViewModel)
            {
                SegmentAnalytics.PROFILE_OPTION_SELECTED(id, "MyActivity");
            }
            else if (viewModel is MyInfoPageViewModel)
            {
                SegmentAnalytics.PROFILE_OPTION_SELECTED(id, "MyInfo");
            }
        }

        private async Task AddNotificationParameters(INavigationParameters parameters)
        {
            var shouldNotifyPayStub = hasViewedPayStubs;

            if (shouldNotifyPayStub)
            {
                // Only a true result here adds the dialog entries; a false result leaves
                // parameters unchanged.
                shouldNotifyPayStub = await ShouldShowNotificationsDialogAsync(AppEvents.PayStubOpened);
            }

            if (shouldNotifyPayStub)
            {
                // Records the pay stub event in the events repository before the dialog entries
                // are added.
                EventsRepository.RegisterHappened(AppEvents.PayStubOpened, true);

                var notificationsDialogMessage =
                    GetFormattedString("NotificationsDialogMessagePayStubFormat", App.BrandName);
                var notificationsDialogTitle = GetString("NotificationsDialogTitlePayStub", false);

                // Three entries carry the message, title and modal type under fixed keys.
                parameters.Add("NotificationDialogMessage", notificationsDialogMessage);
                parameters.Add("NotificationDialogTitle", notificationsDialogTitle);
                parameters.Add("NotificationDialogType", ModalTitle.NotificationSoftAskPayStubs);
            }
        }
    }
}
