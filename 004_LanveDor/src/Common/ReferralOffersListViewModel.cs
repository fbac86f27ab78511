/*
 * Abstract base for referral offer lists. The constructor resolves the share, clipboard and brand
 * services from App.CurrentApp, wraps Share and CopyCode in throttled commands, and seeds
 * ReferralCode from the current user. A subclass calls CardSelected, which records analytics,
 * stores SelectedCard and opens the details modal, passing this view model and the code. Sharing
 * and copying both use ReferralURL, built from the brand's apply URL and the code.
 */
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Navigation;

namespace LanveDor.Common
{
    public abstract class ReferralOffersListViewModel : NavigationAwareViewModelBase
    {
        private string referralCode;

        public ReferralOffersListViewModel(INavigationService navigationService)
                                            : base("Navigation/ReferralsPage", navigationService, App.CurrentApp.Resolve<IUserProvider>())
        {
            ShareTask = App.CurrentApp.Resolve<IShareTask>();

            ClipboardService = App.CurrentApp.Resolve<IClipboardService>();

            Brand = App.CurrentApp.Resolve<IBrand>();

            ShareCommand = new ThrottledCommand<string>(Share);

            CopyCodeCommand = new ThrottledCommand<string>(CopyCode);

            // With no current user, ReferralCode is null, and ReferralURL then ends in
            // "referralCode=".
            ReferralCode = UserProvider.CurrentUser?.ReferralCode;
        }

        /// <summary>
        /// Gets or sets the referral code.
        /// </summary>
        /// <value>The referral code.</value>
        public string ReferralCode
        {
            get
            {
                return referralCode;
            }

            set
            {
                SetProperty(ref referralCode, value);
            }
        }

        /// <summary>
        /// Allows reference to the current clipboard manager of the device
        /// </summary>
        public IClipboardService ClipboardService { get; private set; }

        public IShareTask ShareTask { get; private set; }

        public IBrand Brand { get; private set; }

        /// <summary>
        /// Referral Employee Details model
        /// </summary>
        public ReferralEmployeeDetails EmployeeDetails { get; set; }

        /// <summary>
        /// The selected card in the list view
        /// </summary>
        public ReferralsCardViewModel SelectedCard { get; set; }

        /// <summary>
        /// The command used to share the details
        /// </summary>
        public ICommand ShareCommand { get; set; }

        /// <summary>
        /// The command used to Copy the code
        /// </summary>
        public ICommand CopyCodeCommand { get; set; }

        /// <summary>
        /// Displays the terms and condition
        /// </summary>
        public async Task DisplayTermsAndConditions()
        {
            // EmployeeDetails is passed as it stands, so the terms page receives null until a
            // subclass assigns it.
            await NavigationService.SafeNavigateAsync("ReferralsTermsPage",
                                                      new NavigationParameters { { "referralEmployeeDetails", EmployeeDetails } });
        }

        /// <summary>
        /// Shows the selected card
        /// </summary>
        public async Task ShowSelectedCard()
        {
            // Does nothing when no card is selected. The modal receives this view model itself, so
            // it can reach the commands and SelectedCard.
            if (SelectedCard != null)
            {
                await ModalService.PushModalPage<Views.Modals.ReferralDetailsModal>(new NavigationParameters { { "referralOfferList", this }, { "referralCode", ReferralCode } });
            }
        }

        /// <summary>
        /// Sets the SelectedCard property and shows the card
        /// </summary>
        protected async Task CardSelected(ReferralsCardViewModel card)
        {
            // Expects UserProvider.CurrentUser to be set, because its id is read directly for the
            // analytics event.
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.OFFER_OPENED(userId, card.Title);
            // SelectedCard must be assigned before ShowSelectedCard, which returns immediately
            // when it is null.
            SelectedCard = card;

            await ShowSelectedCard();
        }

        private async Task Share(string opendedFrom)
        {
            try
            {
                var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.REFERRAL_CODE_SHARED(userId);
                // The localized template takes the brand name as {0}, the referral URL as {1} and
                // the code as {2}.
                var messageBody = string.Format(GetString("ReferralCodeShareMessageContent", false), Brand.Name, ReferralURL, ReferralCode);
                
                await ShareTask.ShareText(string.Empty, messageBody);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private Task CopyCode(string opendedFrom)
        {
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.TrackReferralCodeCopied(userId);
            // The full referral URL is copied, not the bare code, and the task completes
            // synchronously.
            ClipboardService.CopyToClipboard(ReferralURL);
            return Task.CompletedTask;
        }

        /// <summary>
        /// No separator is inserted. With an ApplyUrl ending in '/' and code "AB12", this yields
        /// "…/Account/Create?referralCode=AB12".
        /// </summary>
        private string ReferralURL => Brand.ApplyUrl + "Account/Create?referralCode=" + ReferralCode;
    }
}
