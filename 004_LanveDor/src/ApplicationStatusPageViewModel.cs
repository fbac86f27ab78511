/*
 * Picks what an applicant-status screen shows from the current user's ApplicationStatus, and wires
 * its buttons to logging out, opening the brand website through a single-sign-on URL, or a support
 * contact action. SetupScreen runs both on navigation and on resume, so the layout is rebuilt from
 * whatever status the user provider holds at that moment. Each status branch overwrites the icon,
 * texts and commands it uses, then records a screen-view event. The logout command is created once
 * and reused as the secondary command by several layouts, while the website and support actions
 * catch exceptions and pass them to OnApiError.
 */
#region

using System;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Features;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;

#endregion

namespace LanveDor
{
    public class ApplicationStatusPageViewModel : NavigationAwareViewModelBase, IRefreshableOnResume
    {
        private readonly IActivityRepository       activityRepository;
        private readonly IBrand                    brand;
        private readonly IBrowser                  browser;
        private readonly ILogoutService            logoutService;
        private readonly IConfigProvider           configProvider;
        private readonly IPhoneCallTask            phoneCallTask;
        private readonly ISingleSignOnService      singleSignOnService;
        private readonly IStatusContactSupportFeature statusContactSupportFeature;
        private string             subTitle;
        private bool               subTitleVisible;
        private bool               titleVisible;
        private string title;
        private string buttonText;
        private string secondaryButtonText;
        private string icon;
        private bool showSecondaryButton;
        private DelegateCommand buttonCommand;
        private DelegateCommand secondaryButtonCommand;
        private DelegateCommand logoutCommand;

        public ApplicationStatusPageViewModel(INavigationService navigationService,
                                              ILogoutService logoutService,
                                              IConfigProvider configProvider,
                                              ISingleSignOnService singleSignOnService,
                                              IUserProvider userProvider,
                                              IStatusContactSupportFeature statusContactSupportFeature,
                                              IBrowser browser,
                                              IBrand brand,
                                              IActivityRepository activityRepository,
                                              IPhoneCallTask phoneCallTask) : base(navigationService, userProvider)
        {
            this.statusContactSupportFeature = statusContactSupportFeature;
            this.logoutService               = logoutService;
            this.configProvider = configProvider;
            // Built once here; the active, inactive-hire and unknown layouts all hand this same
            // instance to SecondaryButtonCommand.
            logoutCommand = new DelegateCommand(Logout);
            this.singleSignOnService = singleSignOnService;
            this.browser             = browser;
            this.brand               = brand;
            this.activityRepository  = activityRepository;
            this.phoneCallTask       = phoneCallTask;
        }

        public override string Page => "Application Status";

        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public string SubTitle
        {
            get => subTitle;
            set => SetProperty(ref subTitle, value);
        }

        public string ButtonText
        {
            get => buttonText;
            set => SetProperty(ref buttonText, value);
        }

        public string SecondaryButtonText
        {
            get => secondaryButtonText;
            set => SetProperty(ref secondaryButtonText, value);
        }

        public string Icon
        {
            get => icon;
            set => SetProperty(ref icon, value);
        }

        public bool SubTitleVisible
        {
            get => subTitleVisible;
            set => SetProperty(ref subTitleVisible, value);
        }

        public bool TitleVisible
        {
            get => titleVisible;
            set => SetProperty(ref titleVisible, value);
        }

        /// <summary>
        /// Only hides the button: the inactive no-hire layout sets this to false and leaves the
        /// previous layout's secondary text and command assigned but unseen.
        /// </summary>
        public bool ShowSecondaryButton
        {
            get => showSecondaryButton;
            set => SetProperty(ref showSecondaryButton, value);
        }

        public DelegateCommand ButtonCommand
        {
            get => buttonCommand;
            set => SetProperty(ref buttonCommand, value);
        }

        public DelegateCommand SecondaryButtonCommand
        {
            get => secondaryButtonCommand;
            set => SetProperty(ref secondaryButtonCommand, value);
        }

        public DelegateCommand LogoutCommand
        {
            get => logoutCommand;
            set => SetProperty(ref logoutCommand, value);
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            SetupScreen();
        }

        /// <summary>
        /// Rebuilds the layout from CurrentUser after resume, so the screen follows the status the
        /// provider holds then without another navigation.
        /// </summary>
        public void RefreshOnResume()
        {
            SetupScreen();
        }

        private void SetupScreen()
        {
            User user = UserProvider.CurrentUser;
            // Both are reset first because only the branch-not-allowed layout changes them;
            // without this, moving from that status to another could leave the title or subtitle
            // hidden.
            SubTitleVisible = true;
            TitleVisible    = true;
            // Matching is exact, case-sensitive string comparison: a null status, "Unknown", or
            // any unlisted text such as "active (application)" in lower case all reach the default
            // branch and get the unknown-status layout.
            switch (user.ApplicationStatus)
            {
                case "Active (Application)":
                case "Active (Screening)":
                    SetUpActiveScreen();
                    break;
                case "Inactive (No Hire)":
                    SetUpInactiveNoHireScreen(user);
                    break;
                case "Inactive (Hire)":
                    SetUpInactiveHireScreen();
                    break;
                case "Branch Not Allowed":
                    SetUpBranchNotAllowedScreen();
                    break;
                case "Unknown":
                default:
                    SetUpStatusUnknownScreen();
                    break;
            }
        }

        /// <summary>
        /// Primary button opens the brand website through OpenWebsite; secondary button logs out.
        /// </summary>
        private void SetUpActiveScreen()
        {
            Icon   = "ic_status_clock";
            Title  = GetString("GreatAlmostDone", false);
            SubTitle = GetFormattedString("CompleteApplicationFormat", brand.Name);
            ButtonText             = GetString("GoToBrandWebsite", IsAndroid);
            ShowSecondaryButton    = true;
            SecondaryButtonText    = GetString("LogOut", IsAndroid);
            SecondaryButtonCommand = LogoutCommand;
            ButtonCommand          = new DelegateCommand(OpenWebsite);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Application Status");
        }

        /// <summary>
        /// No secondary button here, so logout becomes the only action, bound to the primary
        /// button.
        /// </summary>
        private void SetUpInactiveNoHireScreen(User user)
        {
            ShowSecondaryButton = false;
            ButtonText          = GetString("LogOut", IsAndroid);
            // A fresh command that calls the same Logout method as LogoutCommand.
            ButtonCommand       = new DelegateCommand(Logout);
            // A ReapplicationDate equal to its type's default value counts as "no date": a set
            // date gives the calendar icon and a reapply message containing the formatted date, an
            // unset one gives the ineligible icon and a fixed message.
            if (user.ReapplicationDate != default)
            {
                Icon     = "ic_status_calendar";
                Title    = GetString("AccountNotEligibleNow", false);
                SubTitle = GetFormattedString("ReapplyMessageFormat", user.ReapplicationDate.GetDefaultFormattedDate());
            }
            else
            {
                Icon     = "ic_status_ineligible";
                Title    = GetString("AccountNotEligible", false);
                SubTitle = GetString("IneligibleMessage", false);
            }
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Application Status");
        }

        private void SetUpInactiveHireScreen()
        {
            Icon                   = "ic_status_inactive";
            Title                  = GetString("AccountInactive", false);
            SubTitle               = GetFormattedString("ReapplyWithBrandFormat", brand.Name);
            ButtonText             = GetString("GoToBrandWebsite", IsAndroid);
            ButtonCommand          = new DelegateCommand(OpenWebsite);
            ShowSecondaryButton    = true;
            SecondaryButtonText    = GetString("LogOut", IsAndroid);
            SecondaryButtonCommand = LogoutCommand;
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Application Status");
        }

        /// <summary>
        /// Title, subtitle, their visibility and the secondary button text all come from the
        /// feature object, so this is the one layout that can hide the title or subtitle.
        /// </summary>
        private void SetUpBranchNotAllowedScreen()
        {
            Icon            = "ic_status_branch";
            TitleVisible    = statusContactSupportFeature.BranchNotAllowedTitleVisible;
            SubTitleVisible = statusContactSupportFeature.BranchNotAllowedSubtitleVisible;
            SubTitle        = statusContactSupportFeature.BranchNotAllowedSubtitleText;
            Title           = statusContactSupportFeature.BranchNotAllowedTitleText;
            ButtonText      = GetString("LogOut", IsAndroid);

            ShowSecondaryButton    = true;
            SecondaryButtonText    = statusContactSupportFeature.ButtonText;
            // Calls the feature's CallSupport directly, without the try/catch that CallBrand adds
            // around ContactSupportAction.
            SecondaryButtonCommand = new DelegateCommand(statusContactSupportFeature.CallSupport);

            ButtonCommand = new DelegateCommand(Logout);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Application Status");
        }

        private void SetUpStatusUnknownScreen()
        {
            Icon                   = "ic_statusunknown";
            Title                  = GetFormattedString("CouldntSignUpFormat", brand.Name);
            SubTitle               = GetString("CallOurTeam", false);
            // The text comes from the feature, but the action goes through CallBrand so a failure
            // is reported rather than escaping the command.
            ButtonText             = statusContactSupportFeature.ButtonText;
            ButtonCommand          = new DelegateCommand(CallBrand);
            ShowSecondaryButton    = true;
            SecondaryButtonText    = GetString("LogOut", IsAndroid);
            SecondaryButtonCommand = LogoutCommand;
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Application Status");
        }

        private void CallBrand()
        {
            try
            {
                // Any exception thrown here is passed to OnApiError instead of propagating out of
                // the button command.
                statusContactSupportFeature.ContactSupportAction();
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
        }

        /// <summary>
        /// Declared async void so it fits the Action a DelegateCommand takes; the command returns
        /// before the awaited logout finishes.
        /// </summary>
        private async void Logout()
        {
            await logoutService.Logout();
        }

        private void OpenWebsite()
        {
            try
            {
                // Builds a single-sign-on URL from the configured brand URL and opens that in the
                // browser; any exception in these steps skips the tracking call and goes to
                // OnApiError.
                var brandUrl       = configProvider.CurrentConfiguration.BrandUrl;
                var brandConnectUrl = singleSignOnService.CreateSingleSignOnUrl(brandUrl);
                browser.OpenUrlInBrowser(brandConnectUrl);
                // The null-conditional chain means a missing provider or user passes null to
                // Convert.ToString, which yields an empty string instead of throwing.
                string oaeUserId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
                SegmentAnalytics.TrackOpenExternalWebview(oaeUserId, brandConnectUrl, "Application Status");
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
        }
    }
}
