/*
 * Lists the referral program cards handed over by the referrals page and lets the user start the
 * terms flow. OnNavigatedTo reads the "referralAvailableOffers" and "referralEmployeeDetails"
 * entries that ReferralsPageViewModel.ViewOffers supplies. It re-points each card at this page and
 * copies the employee's code and terms state. It then shows the selected card and clears IsBusy.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using Prism.Common;
using Prism.Navigation;

namespace LanveDor.ViewModels
{
    public class ReferralsOffersPageViewModel : ReferralOffersListViewModel
    {
        private bool acceptedTerms;
        private ObservableRangeCollection<ReferralsCardViewModel> availableOffers;

        public ReferralsOffersPageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            GetStartedCommand = new ThrottledCommand(GetStarted);
        }

        public override string Page => "RAF View All Programs";

        public ICommand GetStartedCommand { get; set; }

        public ObservableRangeCollection<ReferralsCardViewModel> AvailableOffers
        {
            get { return availableOffers; }
            set { SetProperty(ref availableOffers, value); }
        }

        public bool AcceptedTerms
        {
            get { return acceptedTerms; }
            set { SetProperty(ref acceptedTerms, value); }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "RAF View All Programs");

            if (parameters.TryGetValue(
                "referralAvailableOffers",
                out ObservableRangeCollection<ReferralsCardViewModel> programsOffers))
            {
                // The cards are the same objects the referrals page passed, so setting ParentPage
                // and the tap command here changes those instances too.
                AvailableOffers = new ObservableRangeCollection<ReferralsCardViewModel>(
                    programsOffers
                        .Select(
                            offer =>
                            {
                                offer.ParentPage = Page;

                                offer.OnCardTappedCommand =
                                    new ThrottledCommand<ReferralsCardViewModel>(CardSelected);

                                return offer;
                            })
                        .OrderBy(offer => !offer.IsBranchOffer));
            }

            if (parameters.TryGetValue(
                "referralEmployeeDetails",
                out ReferralEmployeeDetails details))
            {
                EmployeeDetails = details;
                // Keeps a code already held and only falls back to the one in the details.
                ReferralCode = ReferralCode ?? EmployeeDetails.ReferralCode;
                AcceptedTerms = EmployeeDetails.AcceptedTerms;
            }

            await ShowSelectedCard();
            IsBusy = false;
        }

        private async Task GetStarted()
        {
            try
            {
                // The modal is popped before the terms are shown. A failure in either step is
                // logged and swallowed, so the terms are skipped if the pop throws.
                await ModalService.PopModalPage();
                await DisplayTermsAndConditions();
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
