/*
 * Hosts several child pages and reacts when the shown child changes. OnPageChangedCommand receives
 * the new child view model; OnPageChanged dismisses the snackbar, picks the title by the child's
 * type, publishes title and navigation-bar events and calls RolloverUnlock. Page reports the
 * current child's Page value. Once the pay stubs child has been shown, CanNavigateAsync adds
 * notification-dialog parameters before navigating away.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Plugin.Settings.Abstractions;
using Prism.Navigation;
using Xamarin.Forms;
using IPageDialogService = Prism.Services.IPageDialogService;
using LanveDor.Services.Repositories;

namespace LanveDor.ViewModels
{
    public class HomeMainPageViewModel : NavigationAwareViewModelBase
    {
        /// <summary>
        /// Set the first time the pay stubs child is shown and never reset in this class.
        /// </summary>
        private bool hasViewedPayStubs;
        private object currentViewModel;
        private Command onPageChangedCommand;
        public Command OnPageChangedCommand
        {
            get => onPageChangedCommand;
            set => SetProperty(ref onPageChangedCommand, value);
        }

        private string _PageTitle;
        public string PageTitle
        {
            get => _PageTitle;
            set => SetProperty(ref _PageTitle, value);
        }

        public HomeMainPageViewModel(
            INavigationService navigationService,
            IUserProvider userProvider
        ) : base(navigationService, userProvider)
        {
            OnPageChangedCommand = new Command(OnPageChanged);
        }

        /// <summary>
        /// Null until a child is shown or when the child is not a NavigationAwareViewModelBase.
        /// </summary>
        public override string Page => (currentViewModel as NavigationAwareViewModelBase)?.Page;


        /// <summary>
        /// A child of any other type leaves PageTitle as it was, but the title event and unlock
        /// still run.
        /// </summary>
        private void OnPageChanged(object viewModel)
        {
            SnackbarService.DismissSnackbar();
            IsDisplayingSnackBar = false;
            SnackbarService.CleanupBeforeNavigation();
            currentViewModel = viewModel;
            if (currentViewModel is PayStubsPageViewModel)
            {
                PageTitle = ResourceHelper.GetString("PayStubs");
                hasViewedPayStubs = true;
                SnackbarService.DismissSnackbar();
                IsDisplayingSnackBar = false;
                EventAggregator.GetEvent<ToggleHomeMainPageNavigationBarEvent>().Publish(true);
            }
            else if (currentViewModel is HomePageViewModel)
            {
                if (currentViewModel as HomePageViewModel is { } homePage)
                {
                    // The home child gets the search view and its onboarding snackbar when it
                    // reports it needs one, then the assignment snackbar.
                    homePage.SearchView = true;
                    if (homePage.NeedToDisplayOnBoardingSnackbar())
                    {
                        homePage.DisplayOnboardingSnackbar();
                    }
                    homePage.DisplayAssignmentSnackbar();
                }
                PageTitle = ResourceHelper.GetString("Home");
            }
            else if (currentViewModel is AssignmentsViewModel)
            {
                PageTitle = ResourceHelper.GetString("Assignment");
                EventAggregator.GetEvent<ToggleHomeMainPageNavigationBarEvent>().Publish(true);
            }
            // Published on every change so the title alignment follows the new title.
            EventAggregator.GetEvent<ChangeHomeMainPageTitleAlignmentEvent>().Publish(PageTitle);
            NavigationService.GetSecureServices().RolloverUnlock();
        }

        /// <summary>
        /// The notification parameters are added into the same parameters object before the base
        /// check decides whether navigation may proceed.
        /// </summary>
        public override async Task<bool> CanNavigateAsync(INavigationParameters parameters)
        {
            if (hasViewedPayStubs)
            {
                await AddNotificationParameters(parameters);
            }
            return await base.CanNavigateAsync(parameters);
        }

        private async Task AddNotificationParameters(INavigationParameters parameters)
        {
            // The flag is tested again, then ShouldShowNotificationsDialogAsync decides; when it
            // agrees, the pay-stub-opened event is recorded and the localized dialog text, title
            // and type are added.
            if (hasViewedPayStubs && await ShouldShowNotificationsDialogAsync(AppEvents.PayStubOpened))
            {
                EventsRepository.RegisterHappened(AppEvents.PayStubOpened, true);
                var dialogMessage = GetFormattedString("NotificationsDialogMessagePayStubFormat", App.BrandName);
                var dialogTitle = GetString("NotificationsDialogTitlePayStub");
                parameters.Add("NotificationDialogMessage", dialogMessage);
                parameters.Add("NotificationDialogTitle", dialogTitle);
                parameters.Add("NotificationDialogType", ModalTitle.NotificationSoftAskPayStubs);
            }
        }
    }
}
