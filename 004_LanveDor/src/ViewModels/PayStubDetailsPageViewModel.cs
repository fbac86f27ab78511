/*
 * Shows one pay stub. OnNavigatedTo reads a PayStubItemViewModel from the payStubItem parameter
 * and requests its details through the user-initiated pay stub API; OnDetailsReceived then turns
 * the returned PayStubDetails into display strings and cell lists. IsBusy is set on navigation and
 * cleared only at the end of OnDetailsReceived. Amounts use ToCurrencyString, hours and balances
 * use fixed-point text in the English culture, and dates use localized short dates; the
 * Accessibility properties are filled only on iOS and are empty elsewhere. A separate command
 * opens the brand's online pay stub page and records an analytics event.
 */
using Prism.Navigation;
using System;
using LanveDor.Environment;
using LanveDor.Services;
using LanveDor.Services.Models;
using Prism.Commands;
using System.Collections.Generic;
using System.Linq;
using LanveDor.Extensions;
using System.Reactive.Linq;
using LanveDor.Common;
using LanveDor.Services.Providers;
using Xamarin.Forms;
using System.Reactive.Disposables;

namespace LanveDor.ViewModels
{
    public class PayStubDetailsPageViewModel : NavigationAwareViewModelBase
    {
        public DelegateCommand OpenPaystubCommand { get; set; }

        #region IApiServices
        public IApiService<IPayStubService> PayStubService { get; }
        #endregion

        public override string Page => "Pay Stub Details";

        #region Backing Fields
        private string grossPay;
        private string paycard;
        private string employerName;
        private string employeeName;
        private string employeeNumber;
        /// <summary>
        /// The accessibility fields hold the iOS-only spoken variants of the visible values.
        /// </summary>
        private string accessibilityEmployeeNumber;
        private string accessibilityCheckNumber;
        private string ssn;
        private List<PaymentCellViewModel> payments;
        private List<PayStubDetailCellViewModel> deductions;
        private List<PayStubDetailCellViewModel> sickLeave;
        private string netPay;
        private string totalDeductions;
        private string checkNumber;
        private string checkDate;
        private string accessibilityCheckDate;
        private string payEndDate;
        private string accessibilityPayEndDate;
        private string sickLeaveEndingBalance;
        private string totalHours;
        private string totalUnits;
        private string companyInformation;
        private string mailingAddress;
        private string businessAddress;
        private string payPeriod;
        private string accessibilityPayPeriod;
        readonly IBrowser browser;
        readonly IBrand brand;

        #endregion

        #region Public Properties
        public string GrossPay
        {
            get { return grossPay; }
            set { SetProperty(ref grossPay, value); }
        }

        public string TotalDeductions
        {
            get { return totalDeductions; }
            set { SetProperty(ref totalDeductions, value); }
        }

        public string NetPay
        {
            get { return netPay; }
            set { SetProperty(ref netPay, value); }
        }

        public string EmployerName
        {
            get { return employerName; }
            set { SetProperty(ref employerName, value); }
        }

        public string EmployeeName
        {
            get { return employeeName; }
            set { SetProperty(ref employeeName, value); }
        }

        public string EmployeeNumber
        {
            get { return employeeNumber; }
            set { SetProperty(ref employeeNumber, value); }
        }

        public string AccessibilityEmployeeNumber
        {
            get { return accessibilityEmployeeNumber; }
            set { SetProperty(ref accessibilityEmployeeNumber, value); }
        }

        public string AccessibilityCheckNumber
        {
            get { return accessibilityCheckNumber; }
            set { SetProperty(ref accessibilityCheckNumber, value); }
        }

        public string Ssn
        {
            get { return ssn; }
            set { SetProperty(ref ssn, value); }
        }

        public string CheckNumber
        {
            get { return checkNumber; }
            set { SetProperty(ref checkNumber, value); }
        }

        public string CheckDate
        {
            get { return checkDate; }
            set { SetProperty(ref checkDate, value); }
        }

        public string AccessibilityCheckDate
        {
            get { return accessibilityCheckDate; }
            set { SetProperty(ref accessibilityCheckDate, value); }
        }

        public string PayEndDate
        {
            get { return payEndDate; }
            set { SetProperty(ref payEndDate, value); }
        }

        public string AccessibilityPayEndDate
        {
            get { return accessibilityPayEndDate; }
            set { SetProperty(ref accessibilityPayEndDate, value); }
        }

        public string Paycard
        {
            get { return paycard; }
            set { SetProperty(ref paycard, value); }
        }

        public string SickLeaveEndingBalance
        {
            get { return sickLeaveEndingBalance; }
            set { SetProperty(ref sickLeaveEndingBalance, value); }
        }

        public string TotalHours
        {
            get { return totalHours; }
            set { SetProperty(ref totalHours, value); }
        }

        public string TotalUnits
        {
            get { return totalUnits; }
            set { SetProperty(ref totalUnits, value); }
        }

        public string CompanyInformation
        {
            get { return companyInformation; }
            set { SetProperty(ref companyInformation, value); }
        }

        public string MailingAddress
        {
            get { return mailingAddress; }
            set { SetProperty(ref mailingAddress, value); }
        }

        public string BusinessAddress
        {
            get { return businessAddress; }
            set { SetProperty(ref businessAddress, value); }
        }

        public string PayPeriod
        {
            get { return payPeriod; }
            set { SetProperty(ref payPeriod, value); }
        }

        public string AccessibilityPayPeriod
        {
            get { return accessibilityPayPeriod; }
            set { SetProperty(ref accessibilityPayPeriod, value); }
        }

        public List<PayStubDetailCellViewModel> Deductions
        {
            get { return deductions; }
            set { SetProperty(ref deductions, value); }
        }

        public List<PaymentCellViewModel> Payments
        {
            get { return payments; }
            set { SetProperty(ref payments, value); }
        }

        public List<PayStubDetailCellViewModel> SickLeave
        {
            get { return sickLeave; }
            set { SetProperty(ref sickLeave, value); }
        }

        #endregion Public Properties

        #region Constructor and initialization methods

        public PayStubDetailsPageViewModel(
            INavigationService navigationService,
            IApiService<IPayStubService> payStubService,
            IBrowser browser,
            IUserProvider userProvider,
            IBrand brand)
            : base(navigationService, userProvider)
        {
            this.brand = brand;
            this.browser = browser;
            PayStubService = payStubService;
            // The three lists start empty here, and later code only assigns non-null lists, so
            // bindings never see null.
            Payments = new List<PaymentCellViewModel>();
            Deductions = new List<PayStubDetailCellViewModel>();
            SickLeave = new List<PayStubDetailCellViewModel>();
            OpenPaystubCommand = new DelegateCommand(OnExternalPageTapped);
        }

        #endregion Constructor and initialization methods

        #region INavigationAware

        /// <summary>
        /// Called when the implementing page is used as a navigation target.
        /// </summary>
        /// <param name="parameters">the navigation parameters</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            IsBusy = true;

            // Nothing is requested when the key is missing or holds something other than a
            // PayStubItemViewModel.
            if (parameters.ContainsKey("payStubItem"))
            {
                var payStubItem = parameters["payStubItem"] as PayStubItemViewModel;
                if (payStubItem != null)
                {
                    // The subscription handle is discarded; a result arrives in OnDetailsReceived
                    // and a failure in OnApiError.
                    _ = PayStubService.UserInitiated
                        .GetPayStubDetails(payStubItem.Id)
                        .Subscribe(OnDetailsReceived, OnApiError);
                }

            // This call sits inside the key check, so a screen view is tracked only when the
            // payStubItem key exists.
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Pay Stub Details");
            }
        }

        private void OnDetailsReceived(PayStubDetails payStubDetails)
        {
            GrossPay = payStubDetails.GrossPay.ToCurrencyString();
            NetPay = payStubDetails.NetPay.ToCurrencyString();
            // Example: "F" uses the culture's default decimal digits, so 40.5 hours becomes
            // "40.50" under an English culture; TotalUnits instead uses a plain ToString with the
            // current culture.
            TotalHours = payStubDetails.TotalHours.ToString("F", Language.ENGLISH.Culture);
            TotalUnits = payStubDetails.TotalUnits.ToString();
            // Each list is replaced only when its source has entries; an empty or null source
            // keeps the previous list, which on a first load is the empty one from the
            // constructor.
            if (payStubDetails.Payments?.Any() == true)
            {
                // The row title joins code and description with a space, so code "REG" with
                // description "Regular" gives "REG Regular".
                Payments = new List<PaymentCellViewModel>(payStubDetails.Payments.Select(payment => new PaymentCellViewModel
                {
                    Title = $"{payment.Code} {payment.Description}",
                    Rate = payment.PayRate.ToCurrencyString(),
                    Hours = payment.Hours.ToString("F", Language.ENGLISH.Culture),
                    Units = payment.Units.ToString("F", Language.ENGLISH.Culture)
                }));
            }
            if (payStubDetails.Deductions?.Any() == true)
            {
                Deductions = new List<PayStubDetailCellViewModel>(payStubDetails.Deductions.Select(deduction => new PayStubDetailCellViewModel
                {
                    Description = deduction.Description,
                    Value = deduction.Amount.ToCurrencyString(),
                    TabIndex = "-140"
                }));
            }
            // A non-null sick leave block always yields exactly three rows with localized labels
            // (accrued balance, eligible to take, taken); the ending balance goes to its own
            // property.
            if (payStubDetails.SickLeave != null)
            {
                SickLeave = new List<PayStubDetailCellViewModel>
                {
                    new PayStubDetailCellViewModel
                    {
                        Description = GetString("AccruedBalance"), Value = payStubDetails.SickLeave.AccruedBalance.ToString("F", Language.ENGLISH.Culture), TabIndex = "-100"
                    },
                    new PayStubDetailCellViewModel
                    {
                        Description = GetString("EligibleToTake"), Value = payStubDetails.SickLeave.EligibleToTake.ToString("F", Language.ENGLISH.Culture), TabIndex = "-100"
                    },
                    new PayStubDetailCellViewModel
                    {
                        Description = GetString("Taken"), Value = payStubDetails.SickLeave.Taken.ToString("F", Language.ENGLISH.Culture), TabIndex = "-100"
                    },
                };
                SickLeaveEndingBalance = payStubDetails.SickLeave.EndingBalance.ToString("F", Language.ENGLISH.Culture);
            }
            // Summed from the raw Amount values, not the formatted rows: deductions of 12.50 and
            // 7.25 give 19.75 before currency formatting, while a null or empty list gives zero.
            TotalDeductions = payStubDetails.Deductions != null ? payStubDetails.Deductions.Sum(p => p.Amount).ToCurrencyString() : decimal.Zero.ToCurrencyString();
            EmployeeName = GetString("EmployeeName") + ": " + payStubDetails.EmployeeName;
            EmployeeNumber = GetString("EmployeeNumber") + ": " + payStubDetails.EmployeeNumber;
            // On other platforms these accessibility strings are empty, so only iOS gets the
            // spoken employee number.
            AccessibilityEmployeeNumber = VisualDesign.IsiOS ? GetString("AccessibilityEmployeeNumber") + ": " + payStubDetails.EmployeeNumber : string.Empty;
            // If GetString returns null, the ?? keeps the iOS value an empty string.
            AccessibilityCheckNumber = VisualDesign.IsiOS ? GetString("AccessibilityCheckNumber") ?? "" : string.Empty; 
            // Only the last four characters of the SSN reach the formatted SsnFormat text.
            Ssn = GetFormattedString("SsnFormat",GetSsnLastFourDigits(payStubDetails));
            CheckNumber = payStubDetails.CheckNumber;
            // The visible dates use the "d" short-date pattern through ToLocalizedString, while
            // the iOS accessibility variants use the long spoken form.
            CheckDate = payStubDetails.CheckDate.ToLocalizedString("d");
            AccessibilityCheckDate = VisualDesign.IsiOS ? payStubDetails.CheckDate.GetAccessibilityLongFormattedDate() : string.Empty;
            PayEndDate = payStubDetails.PeriodEndingDate.ToLocalizedString("d");
            AccessibilityPayEndDate = VisualDesign.IsiOS ? payStubDetails.PeriodEndingDate.GetAccessibilityLongFormattedDate() : string.Empty;
            Paycard = GetString("Paycard", true) + " " + payStubDetails.Paycard;
            PayPeriod = payStubDetails.PeriodStartingDate.ToLocalizedString("d") + " - " + payStubDetails.PeriodEndingDate.ToLocalizedString("d");
            AccessibilityPayPeriod = VisualDesign.IsiOS ? $"{payStubDetails.PeriodStartingDate.GetAccessibilityLongFormattedDate()} - {payStubDetails.PeriodEndingDate.GetAccessibilityLongFormattedDate()}" : string.Empty;
            CompanyInformation = payStubDetails.LegalEntityName;
            // Each address becomes null when the matching address object is absent.
            MailingAddress = payStubDetails.LegalMailingAddress?.FullAddress;
            BusinessAddress = payStubDetails.LegalBusinessAddress?.FullAddress;

            // IsBusy is cleared only after every property has been set, so the busy state covers
            // the whole fill.
            IsBusy = false;
        }


        /// <summary>
        /// Keeps only the last four characters: a 9-character value such as "123456789" has its
        /// first 5 removed, leaving "6789". A value of four or fewer characters, or null, is
        /// returned unchanged.
        /// </summary>
        string GetSsnLastFourDigits(PayStubDetails payStubDetails)
        {
            return payStubDetails.Ssn?.Length > 4 ?
                                     payStubDetails.Ssn?.Remove(0, payStubDetails.Ssn.Length - 4)
                                    : payStubDetails.Ssn;
        }

        /// <summary>
        /// The URL lookup and the analytics event run before and outside the try, so the view is
        /// recorded even if opening fails; only the failure of browser.OpenUrl goes to OnApiError.
        /// </summary>
        void OnExternalPageTapped()
        {
            var paystubUrl = brand.OpenPaystubUrl;
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.PAYSTUB_VIEWED_ONLINE(userId);

            try
            {
                browser.OpenUrl(paystubUrl);
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
        }

        #endregion INavigationAware
    }
}
