/*
 * Backs the contact page. The constructor wraps four private actions in commands, and each action
 * records analytics before handing off to a phone, e-mail or navigation service. Calling the
 * branch takes the SAS number from the current configuration and falls back to the signed-in
 * user's branch number. Calling ComData uses only the configuration. The accessibility tile shows
 * only while its feature toggle is enabled, and its separator shows only on iOS as well.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.Utils;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;

namespace LanveDor
{
    /// <summary>
    /// Contact us: call the branch (SAS) or ComData, e-mail feedback, read the accessibility statement.
    /// </summary>
    public class ContactPageViewModel : NavigationAwareViewModelBase
    {
        private readonly IConfigProvider configProvider;
        private readonly IPhoneCallTask phoneCallTask;
        private readonly ISendEmailTask sendEmailTask;
        private readonly IActivityRepository activityRepository;
        private readonly IBrand brand;

        public ContactPageViewModel(
            INavigationService navigationService,
            IUserProvider userProvider,
            IConfigProvider configProvider,
            IPhoneCallTask phoneCallTask,
            ISendEmailTask sendEmailTask,
            IActivityRepository activityRepository,
            IBrand brand)
            : base("Navigation/ContactPage", navigationService, userProvider)
        {
            this.configProvider = configProvider;
            this.phoneCallTask = phoneCallTask;
            this.sendEmailTask = sendEmailTask;
            this.activityRepository = activityRepository;
            this.brand = brand;

            CallUsCommand = new DelegateCommand(() => CallUs());
            CallComDataCommand = new DelegateCommand(() => CallComData());
            OtherFeedbackCommand = new DelegateCommand(() => OtherFeedback());
            AccessibilityStatementCommand = new DelegateCommand(() => OpenAccessibilityStatement());

            Title = GetString("ContactUs");
        }

        /// <summary>
        /// The screen name sent with every analytics call from this page.
        /// </summary>
        public override string Page => "Contact Us";

        public DelegateCommand CallUsCommand { get; }

        public DelegateCommand CallComDataCommand { get; }

        public DelegateCommand OtherFeedbackCommand { get; }

        public DelegateCommand AccessibilityStatementCommand { get; }

        public bool IsAccessibilityStatementAvailable => FeatureToggleRegistry.ContainsEnabled(Feature.ShowAccessibilityStatement);

        public bool IsAccessibilityStatementAvailableSeparator => IsiOS && IsAccessibilityStatementAvailable;

        /// <summary>
        /// Accessibility name of the "call us" tile.
        /// </summary>
        public string CallBranch => $"{GetString("CallSasTitle")} {GetFormattedString("CallSasDetailFormat", App.BrandName)}";

        /// <summary>
        /// Accessibility name of the accessibility statement tile.
        /// </summary>
        public string ViewAccessibility => $"{GetString("View")} {GetString("AccessbilityStatement")}";

        /// <summary>
        /// The screen view is tracked on each navigation to the page, not only the first.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserId, Page);
        }

        /// <summary>
        /// The current user's OAE id as text for analytics; the null-conditional keeps a missing
        /// user from throwing here.
        /// </summary>
        private string UserId => Convert.ToString(UserProvider.CurrentUser?.OaeUserId);

        private Task CallUs()
        {
            var config = configProvider.CurrentConfiguration;
            // With no configuration, or when IsNotEmpty reports the SAS number empty, the user's
            // branch number is dialled instead. That number is itself null when no user is signed
            // in.
            var phoneNumber = config?.SasPhoneNumber.IsNotEmpty() == true ? config.SasPhoneNumber : UserProvider.CurrentUser?.BranchPhoneNumber;

            // The analytics event and the outbound-call activity, tagged with the brand name, are
            // both recorded before the dialer opens.
            SegmentAnalytics.TrackCallContact(UserId, Page, CallContactCTA.ListItem, ContactType.SAS);
            activityRepository.TrackOutboundCall(brand.Name);
            phoneCallTask.MakePhoneCall(phoneNumber);
            return Task.CompletedTask;
        }

        private Task CallComData()
        {
            SegmentAnalytics.TrackCallContact(UserId, Page, CallContactCTA.ListItem, ContactType.ComData);
            // Unlike CallUs there is no fallback: a missing configuration passes null to the
            // dialer.
            phoneCallTask.MakePhoneCall(configProvider.CurrentConfiguration?.ComDataPhoneNumber);
            return Task.CompletedTask;
        }

        private Task OtherFeedback()
        {
            // Logs the brand's contact e-mail address as the clicked link, then opens the feedback
            // e-mail.
            SegmentAnalytics.CONTACT_LINK_CLICKED(UserId, brand.ContactUsEmail);
            sendEmailTask.InitiateFeedbackEmail();
            return Task.CompletedTask;
        }

        private Task OpenAccessibilityStatement()
        {
            return NavigationService.SafeNavigateAsync("AccessibilityStatementPage");
        }
    }
}
