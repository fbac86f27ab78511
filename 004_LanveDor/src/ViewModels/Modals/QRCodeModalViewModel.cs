/*
 * Turns the referralCode navigation parameter into the sign-up URL that the QR code modal
 * displays. The URL is the brand's ApplyUrl followed by Account/Create, with the code as a query
 * value.
 */
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.ErrorHandling;
using Prism.Navigation;

namespace LanveDor.ViewModels.Modals
{
    /// <summary>
    /// The QR code of the user's referral link (pushed with "referralCode").
    /// </summary>
    public class QRCodeModalViewModel : BaseBottomModalViewModel
    {
        private readonly IBrand brand;
        private string referralURL;

        public QRCodeModalViewModel(IBrand brand, IModalService modalService, IErrorHandlingService errorHandlingService, IConnectivityService connectivityService)
            : base(modalService, errorHandlingService, connectivityService)
        {
            this.brand = brand;
        }

        public string ReferralURL
        {
            get => referralURL;
            set => SetProperty(ref referralURL, value);
        }

        public override Task InitializeAsync(INavigationParameters parameters)
        {
            // Without parameters, or without a referralCode entry, ReferralURL keeps its null
            // value.
            if (parameters != null && parameters.TryGetValue("referralCode", out string referralCode))
            {
                // Plain string concatenation, so ApplyUrl has to carry its own trailing slash. For
                // example, an ApplyUrl ending in "/" and code AB12 give
                // "…/Account/Create?referralCode=AB12".
                ReferralURL = brand.ApplyUrl + "Account/Create?referralCode=" + referralCode;
            }

            return base.InitializeAsync(parameters);
        }
    }
}
