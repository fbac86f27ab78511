/*
 * Drives the referral landing screen: it checks that the user may use referrals, loads the
 * employee's referral details and eligible programs, and exposes them as bindable state and
 * throttled commands. InitializeAsync refreshes the user and sends them home when their branch
 * does not support referrals and demo mode is off. OnNavigatedTo then fetches the details, derives
 * the display flags and builds one card per bonus. It keeps the selected card pointed at the fresh
 * instance, and it may open the terms or the program list when a "referralSection" parameter asks
 * for it. ViewOffers hands the cards and details to the offers page, which reads them under the
 * same keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Views.Modals;
using Prism.Common;
using Prism.Navigation;

namespace LanveDor.ViewModels
{
    public class ReferralsPageViewModel : ReferralOffersListViewModel
    {
        private readonly IApplicationStateManager applicationStateManager;
        private readonly IApiService<IReferralService> referralService;

        private decimal totalEarnings;
        private bool displayTotalEarnings;
        private bool noOffersAvailable;
        private bool offersAvailable;
        private bool acceptedTerms;
        private ObservableRangeCollection<ReferralsCardViewModel> availableOffersCards;

        public ReferralsPageViewModel(
            INavigationService navigationService,
            IApiService<IReferralService> referralService,
            IApplicationStateManager applicationStateManager)
            : base(navigationService)
        {
            this.referralService = referralService;
            this.applicationStateManager = applicationStateManager;

            // Defaults until data loads: terms not accepted, the no-offers state shown and
            // earnings hidden. They stay this way if the employee details come back null.
            AcceptedTerms = false;
            GetStartedCommand = new ThrottledCommand(GetStarted);
            ViewTermsCommand = new ThrottledCommand(ViewTerms);
            ViewOffersCommand = new ThrottledCommand(ViewOffers);
            ShowQRCodeCommand = new ThrottledCommand(ShowQRCode);
            NoOffersAvailable = true;
            DisplayTotalEarnings = false;
        }

        public override string Page => "Refer & Earn";

        public ICommand GetStartedCommand { get; set; }

        public ICommand ViewTermsCommand { get; set; }

        public ICommand ViewOffersCommand { get; set; }

        public ICommand ShowQRCodeCommand { get; set; }

        public bool AcceptedTerms
        {
            get => acceptedTerms;
            set => SetProperty(ref acceptedTerms, value);
        }

        public decimal TotalEarnings
        {
            get { return totalEarnings; }
            set { SetProperty(ref totalEarnings, value); }
        }

        public bool DisplayTotalEarnings
        {
            get { return displayTotalEarnings; }
            set { SetProperty(ref displayTotalEarnings, value); }
        }

        public bool NoOffersAvailable
        {
            get { return noOffersAvailable; }
            set { SetProperty(ref noOffersAvailable, value); }
        }

        public bool OffersAvailable
        {
            get { return offersAvailable; }
            set { SetProperty(ref offersAvailable, value); }
        }

        public ObservableRangeCollection<ReferralsCardViewModel> AvailableOffersCards
        {
            get
            {
                return availableOffersCards;
            }

            set
            {
                SetProperty(ref availableOffersCards, value);
            }
        }

        public ICommand CardSelectedCommand { get; set; }

        private async Task NavigateToHomeAsync()
        {
            var parameters = new NavigationParameters
            {
                { "referralNotSupported", true }
            };
            await NavigationService.SafeNavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage",
                parameters, useModalNavigation: false);
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            try
            {
                // IsBusy is not cleared in this method; OnNavigatedTo clears it in its finally
                // block.
                IsBusy = true;
                await base.InitializeAsync(parameters);
                await UserProvider.Refresh();

                // Either condition keeps the user on this page; otherwise they are sent home.
                if (UserProvider.CurrentUser.BranchSupportsReferAFriend || applicationStateManager.IsInDemoMode)
                {
                    return;
                }

                await NavigateToHomeAsync();
            }
            catch (Exception e)
            {
                // A failed refresh or navigation is passed to OnApiError, and the user stays on
                // the page.
                OnApiError(e);
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            IsBusy = true;

            base.OnNavigatedTo(parameters);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Refer & Earn");

            try
            {
                ReferralEmployeeDetails details =
                    await referralService.UserInitiated.GetEmployeeDetails(UserProvider.CurrentUser.OaeUserId.ToString());
                EmployeeDetails = details;

                // When the service returns null, nothing else in the try runs, and only the
                // finally block executes, leaving the defaults in place.
                if (EmployeeDetails != null)
                {
                    if (EmployeeDetails.AcceptedTerms)
                    {
                        // If terms are accepted but neither the details nor the user has a code,
                        // the page shows a snackbar and logs an API error event. Loading still
                        // continues.
                        if (string.IsNullOrEmpty(EmployeeDetails.ReferralCode ?? UserProvider.CurrentUser.ReferralCode))
                        {
                            DisplaySnackBar(GetFormattedString("ReferralCodeUnavailable", Brand.Name), "Ok");
                            var id = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                            SegmentAnalytics.TrackError(
                                id,
                                Page,
                                uri: null, message: ResourceHelper.GetFormattedString("ReferralCodeUnavailable", Brand.Name),
                                type: ErrorType.ApiError);
                        }
                    }

                    TotalEarnings = EmployeeDetails.TotalEarnings;
                    // The code from the details takes precedence; the user's code is the fallback.
                    ReferralCode = EmployeeDetails.ReferralCode ?? UserProvider.CurrentUser.ReferralCode;
                    AcceptedTerms = EmployeeDetails.AcceptedTerms;
                    // Earnings show only with accepted terms and a positive total. Accepted with
                    // 25 shows them; accepted with 0, or not accepted with 25, hides them.
                    DisplayTotalEarnings = EmployeeDetails.AcceptedTerms && EmployeeDetails.TotalEarnings > 0;

                    var offerDetails =
                        await referralService.UserInitiated.GetEligiblePrograms(UserProvider.CurrentUser.OaeUserId.ToString());

                    // If the programs call returns null, the cards and both availability flags
                    // keep their previous values.
                    if (offerDetails != null)
                    {
                        IEnumerable<ReferralsCardViewModel> offers = offerDetails.Bonuses.Select(
                            bonus =>
                                new ReferralsCardViewModel(
                                    bonus,
                                    EmployeeDetails,
                                    Page,
                                    Brand,
                                    UserProvider,
                                    ModalService,
                                    ErrorHandingService,
                                    ConnectivityService)
                                {
                                    OnCardTappedCommand =
                                        new ThrottledCommand<ReferralsCardViewModel>(CardSelected)
                                });

                        // The collection constructor enumerates the lazy Select, so each card is
                        // built once here, wired to this page's CardSelected command.
                        AvailableOffersCards = new ObservableRangeCollection<ReferralsCardViewModel>(offers);

                        NoOffersAvailable = AvailableOffersCards.None();
                        OffersAvailable = AvailableOffersCards.Any();

                        // Replaces the previous selection with the new card that has the same
                        // ProgramId, or with null when that program is no longer offered.
                        if (SelectedCard != null)
                        {
                            SelectedCard = AvailableOffersCards
                                .FirstOrDefault(o => o.BonusDetails.ProgramId == SelectedCard.BonusDetails.ProgramId);
                        }
                    }

                    // Enum.TryParse matches the enum member name, case-sensitively, or a numeric
                    // string. A missing or unparsable value skips the switch.
                    if (parameters.TryGetValue(
                            "referralSection",
                            out string sectionName)
                        && Enum.TryParse(
                            sectionName,
                            out ReferralSection section))
                    {
                        switch (section)
                        {
                            case ReferralSection.TermsAndConditions:
                                await ViewTerms();
                                break;

                            case ReferralSection.Programs:
                                // Skips opening the program list when no cards exist. This
                                // includes the case where the programs call returned null and the
                                // constructor's true default remains.
                                if (!NoOffersAvailable)
                                {
                                    await ViewOffers();
                                }

                                break;
                        }
                    }

                    // Runs after any terms or list navigation started above.
                    await ShowSelectedCard();
                }

                return;
            }
            catch (Exception e)
            {
                OnApiError(e);
                return;
            }
            finally
            {
                // Clears IsBusy on success, on null details and after an API error.
                IsBusy = false;
            }
        }

        private async Task GetStarted()
        {
            try
            {
                await ModalService.PopModalPage();
                await DisplayTermsAndConditions();
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        private async Task ShowQRCode()
        {
            // Sends the ReferralCode value held at the moment of the tap.
            var modalParameters = new NavigationParameters { { "referralCode", ReferralCode } };
            await ModalService.PushModalPage<QRCodeModal>(modalParameters);
        }

        private async Task ViewTerms()
        {
            await DisplayTermsAndConditions();
        }

        private async Task ViewOffers()
        {
            var id = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            // Logs the all-offers event before navigating.
            SegmentAnalytics.ALL_OFFERS_VIEWED(id);

            // Passes the live card collection itself, so the offers page works on the same card
            // objects.
            var navigationParameters = new NavigationParameters
            {
                { "referralAvailableOffers", AvailableOffersCards },
                { "referralEmployeeDetails", EmployeeDetails }
            };

            await NavigationService.SafeNavigateAsync("ReferralsOffersPage", navigationParameters);
        }
    }
}
