/*
 * Shows the referral terms and conditions to the current user and records whether they accept
 * them. On navigation it reads any employee details passed in and subscribes to the terms from the
 * referral service. It wraps the English or Spanish terms text in an HTML page and sets the
 * acceptance flag and date from those details. Accepting posts the acceptance, fetches the
 * employee details again and navigates back with them under the same parameter key read on
 * arrival; declining only goes back. IsBusy is raised in the constructor and cleared when the
 * terms stream completes or an accept attempt ends.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Refit;
using Xamarin.Forms;

namespace LanveDor
{
    public class ReferralsTermsPageViewModel : NavigationAwareViewModelBase
    {
        private bool isDone;
        private bool acceptedTerms;
        /// <summary>
        /// Date shown in both accepted-on labels; DateTime.MinValue when no employee details came
        /// in, and set to local now right after a successful accept.
        /// </summary>
        private DateTime lastTermsAndConditionsAccept;
        /// <summary>
        /// Update date of the terms as loaded in OnNavigatedTo; it is sent with the accept
        /// analytics event, so it keeps its default value if accept runs before the terms arrive.
        /// </summary>
        private DateTime lastTermsAndConditionsUpdated;
        private string termsAndConditionHTML;
        private readonly IApiService<IReferralService> referralService;
        private readonly IBrand brand;
        /// <summary>
        /// Holds the details received on navigation until the copy fetched after accepting replaces
        /// it; that copy is handed back on navigation.
        /// </summary>
        private ReferralEmployeeDetails employeeDetails;

        public bool AcceptedTerms
        {
            get { return acceptedTerms; }
            set { SetProperty(ref acceptedTerms, value); }
        }

        public DateTime LastTermsAndConditionsAccept
        {
            get { return lastTermsAndConditionsAccept; }
            set
            {
                SetProperty(ref lastTermsAndConditionsAccept, value);
                // Both labels are computed from this date, so bindings are told to re-read them
                // whenever it changes.
                RaisePropertyChanged(nameof(TermsAndConditionsAcceptedOn));
                RaisePropertyChanged(nameof(AccessibilityTermsAndConditionsAcceptedOn));
            }
        }

        public string TermsAndConditionHTML
        {
            get { return termsAndConditionHTML; }
            set { SetProperty(ref termsAndConditionHTML, value); }
        }

        public bool IsDone
        {
            get { return isDone; }
            set { SetProperty(ref isDone, value); }
        }

        /// <summary>
        /// Fills the localized template with the date in the short date pattern "d".
        /// </summary>
        public string TermsAndConditionsAcceptedOn => string.Format(ResourceHelper.GetString("TermsAndConditionsAcceptedOn", VisualDesign.IsAndroid), LastTermsAndConditionsAccept.ToLocalizedString("d"));

        public string AccessibilityTermsAndConditionsAcceptedOn
        {
            get
            {
                // Only iOS gets the long accessibility date format; every other platform gets an
                // empty string.
                if (!VisualDesign.IsiOS)
                    return string.Empty;

                return string.Format(ResourceHelper.GetString("TermsAndConditionsAcceptedOn", VisualDesign.IsAndroid), LastTermsAndConditionsAccept.GetAccessibilityLongFormattedDate());
            }
        }

        public ICommand DeclineCommand { get; set; }
        public ICommand AcceptCommand { get; set; }

        public ReferralsTermsPageViewModel(INavigationService navigationService, IUserProvider userProvider, IApiService<IReferralService> referralService, IBrand brand) : base(navigationService, userProvider)
        {
            this.referralService = referralService;
            this.brand = brand;
            // Stays true until the terms subscription completes in OnNavigatedTo.
            IsBusy = true;
            DeclineCommand = new DelegateCommand(DeclineTermsAndCondition);
            AcceptCommand = new ThrottledCommand(AcceptTermsAndCondition);
            TrackSegmentAnalytics();
        }

        private void TrackSegmentAnalytics()
        {
            // Requires a current user at construction time; the id is sent as a string.
            var currentOAEUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.REFERRAL_TERMS_AND_CONDITIONS_VIEWED(currentOAEUserId);
        }

        private async Task AcceptTermsAndCondition()
        {
            try
            {
                Log.Trace(this);
                IsBusy = true;
                // The acceptance is posted first so the details are read only after the server has
                // recorded it.
                await referralService.UserInitiated.AcceptTermsAndConditions(UserProvider.CurrentUser.OaeUserId.ToString());
                employeeDetails = await referralService.UserInitiated.GetEmployeeDetails(UserProvider.CurrentUser.OaeUserId.ToString());
                var currentOAEUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.TrackRAFTAndCAccepted(currentOAEUserId, lastTermsAndConditionsUpdated);
                LastTermsAndConditionsAccept = DateTime.Now;
                AcceptedTerms = true;
                // Passes the refreshed details back under the same key this page reads in
                // OnNavigatedTo.
                await NavigationService.GoBackAsync(new NavigationParameters()
                {
                    { "referralEmployeeDetails", employeeDetails }
                });
            }
            catch (ApiException apiEx)
            {
                // Handling a known status shows UI and tracks analytics; any exception raised
                // there is only logged and does not leave this method.
                try
                {
                    // 404 is treated as a missing account: both tapping Ok and dismissing the
                    // snackbar force a logout.
                    if (apiEx.StatusCode == HttpStatusCode.NotFound)
                    {
                        Log.Error(apiEx);
                        DisplaySnackBar(ResourceHelper.GetFormattedString("AccountNotFound", brand.Name),
                        "Ok",
                        () => LogoutService.ForceLogout(false),
                         dismissAction: () => LogoutService.ForceLogout(false));
                        string userId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                        SegmentAnalytics.TrackError(userId, screen: Page, uri: apiEx.Uri, message: ResourceHelper.GetFormattedString("AccountNotFound", brand.Name), type: LanveDor.Services.Analytics.ErrorType.ApiError, httpStatus: apiEx.StatusCode);
                    }
                    else if (apiEx.StatusCode == HttpStatusCode.BadRequest)
                    {
                        Log.Error(apiEx);
                        DisplaySnackBar(ResourceHelper.GetFormattedString("BrandDoesNotSupportRAF", brand.Name),
                        "Ok",
                        () => NavigationService.SafeNavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage"),
                         dismissAction: () => NavigationService.SafeNavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage"));
                        string userId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                        SegmentAnalytics.TrackError(userId, screen: Page, uri: apiEx.Uri, message: ResourceHelper.GetFormattedString("BrandDoesNotSupportRAF", brand.Name), type: LanveDor.Services.Analytics.ErrorType.ApiError, httpStatus: apiEx.StatusCode);
                    }

                    else
                    {
                        // Every other status goes to the shared API error handling.
                        OnApiError(apiEx);
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
            catch (Exception ex)
            {
                // Catches non-API failures, for example from analytics or navigation after the
                // service calls succeed.
                OnApiError(ex);
            }
            finally
            {
                // Runs on every path, including after navigating back.
                IsBusy = false;
            }
        }
        private void DeclineTermsAndCondition()
        {
            NavigationService.GoBackAsync();
        }

        public override string Page => "RAF Terms & Conditions";

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            try
            {
                // The return value is ignored; when the key is absent employeeDetails ends up
                // null, which the callback turns into not accepted and DateTime.MinValue.
                _ = parameters.TryGetValue("referralEmployeeDetails", out employeeDetails);

                // Not awaited: the method subscribes and continues at once, so base handling and
                // screen tracking run before the terms arrive. Retry(2) resubscribes once after an
                // error, giving at most two attempts before OnApiError is called.
                referralService.UserInitiated.GetTermsAndConditions()
                                         .Retry(2)
                                         .Subscribe(termsAndConditions =>
                {
                    lastTermsAndConditionsUpdated = termsAndConditions.LastTermsAndConditionsUpdate;
                    // English text only when the preferred culture equals the English constant;
                    // every other culture gets the Spanish text.
                    TermsAndConditionHTML = GetFormattedTermsHTML(UserProvider.CurrentUser.PreferredCulture == ResourceHelper.ENGLISH_CULTURE ? termsAndConditions.CurrentTermsAndConditionsEnglish :
               termsAndConditions.CurrentTermsAndConditionsSpanish,
               string.Format(GetString("TermsAndConditionsLastUpdated"), termsAndConditions.LastTermsAndConditionsUpdate.GetAccessibilityFullFormattedDate()));
                    AcceptedTerms = employeeDetails?.AcceptedTerms ?? false;
                    LastTermsAndConditionsAccept = employeeDetails?.LastTermsAndConditionsAccept ?? DateTime.MinValue;
                    // Set only after the HTML and the acceptance state have been filled in.
                    IsDone = true;
                }, OnApiError,
               () => { IsBusy = false; });

                base.OnNavigatedTo(parameters);

                SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), Page);
            }
            catch (Exception ex)
            {
                await HandleException(ex);
            }
        }

        private string GetFormattedTermsHTML(string body, string lastUpdated)
        {
            // Verbatim interpolated string: doubled braces emit literal CSS braces, the update
            // line goes in a bold black div above the terms, and body is inserted as-is as markup.
            var html = $@"
<html>
<head>
    <style>
        html * {{
            font-size: 16px !important;
            color: rgba(0, 0, 0, 0.6) !important;
            font-family: sans-serif !important;
            line-height: 1.4 !important;
        }}
        body {{
            margin: 0 !important;
            padding: 16px 24px 16px 16px !important;
        }}
        div {{
            display: block;
            font-weight: 500;
            color: black !important;
            margin-bottom: 4px;
        }} 
    </style>
</head>
<body>
<div>{lastUpdated}</div>
{body}
</body>
</html>";
            return html;
        }
    }
}
