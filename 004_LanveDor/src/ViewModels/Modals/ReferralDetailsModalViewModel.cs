using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.ErrorHandling;
using LanveDor.Views.Modals;
using Prism.Navigation;

namespace LanveDor.ViewModels.Modals
{
    /// <summary>
    /// The details of the selected referral program (pushed with "referralOfferList" and "referralCode");
    /// accepting the terms, sharing and copying are done by the referral page behind it.
    /// </summary>
    public class ReferralDetailsModalViewModel : BaseBottomModalViewModel
    {
        private ReferralOffersListViewModel referralOfferList;
        private string referralCode;

        public ReferralDetailsModalViewModel(IModalService modalService, IErrorHandlingService errorHandlingService, IConnectivityService connectivityService)
            : base(modalService, errorHandlingService, connectivityService)
        {
            ShowQRCodeCommand = new ThrottledCommand(ShowQRCode);
        }

        /// <summary>
        /// The referral page view model whose selected card is shown.
        /// </summary>
        public ReferralOffersListViewModel ReferralOfferList
        {
            get => referralOfferList;
            set
            {
                SetProperty(ref referralOfferList, value);
                // ParentViewModel is the same object, so its change notice is raised here for
                // bindings to either name.
                RaisePropertyChanged(nameof(ParentViewModel));
            }
        }

        /// <summary>
        /// The page behind the modal, which holds the share, copy and get-started commands.
        /// </summary>
        public ReferralOffersListViewModel ParentViewModel => ReferralOfferList;

        /// <summary>
        /// Passed on to the QR code modal.
        /// </summary>
        public string ReferralCode
        {
            get => referralCode;
            set => SetProperty(ref referralCode, value);
        }

        /// <summary>
        /// Names this modal for the analytics of the share and copy buttons.
        /// </summary>
        public string AnalyticsModalKey => "Referral Details Modal";

        public ICommand ShowQRCodeCommand { get; }

        public override Task InitializeAsync(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                // Each parameter is optional. A missing one leaves its property as it was.
                if (parameters.TryGetValue("referralOfferList", out ReferralOffersListViewModel offerList))
                {
                    ReferralOfferList = offerList;
                }

                if (parameters.TryGetValue("referralCode", out string code))
                {
                    ReferralCode = code;
                }
            }

            return base.InitializeAsync(parameters);
        }

        /// <summary>
        /// Closing deselects the card, so that the page behind does not show it again when it is navigated back to.
        /// </summary>
        protected override Task CloseModal()
        {
            if (ReferralOfferList != null)
            {
                ReferralOfferList.SelectedCard = null;
            }

            return base.CloseModal();
        }

        private Task ShowQRCode()
        {
            // The QR modal is pushed on top with the same code and the same source page, so its
            // analytics name the screen this modal was opened from.
            return ModalService.PushModalPage<QRCodeModal>(new NavigationParameters { { "referralCode", ReferralCode } }, CurrentPage);
        }
    }
}
