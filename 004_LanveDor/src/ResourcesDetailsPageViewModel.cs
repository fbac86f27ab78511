/*
 * Backs the detail screen for one resource. InitializeAsync copies the display text, the logo and
 * up to two call-to-action definitions from the ResourceItemViewModel passed under "resourceItem",
 * then records a screen view. The bound commands send taps through ExecuteCTA, which opens a
 * browser, places a call or starts an email according to the CTA type, then reports a
 * resource-specific analytics event. The handlers read the CTA fields and analyticsPageKey set
 * during initialization. For W2 resources, the brand URL is also exposed for a separate link
 * command.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor
{
    public class ResourcesDetailsPageViewModel : NavigationAwareViewModelBase
    {
        private bool hasLogo;
        private string logo;
        private string title;
        private string englishTitle;
        private string description;
        private string primaryCTAText;
        private string secondaryCTAText;
        private bool hasSecondaryCTA;
        /// <summary>
        /// Kept from the navigated item so the commands can act on them later; secondaryCTA is null
        /// when the item has no second action.
        /// </summary>
        private ResourceItemViewModel.CTA primaryCTA;
        private ResourceItemViewModel.CTA secondaryCTA;
        private bool isW2Selected;
        private string w2EmployeeBrand;
        private Services.Models.ResourceType _resourceType;

        /// <summary>
        /// Built from the English title rather than the displayed Title, so analytics keys do not
        /// depend on the display text; it stays null until an item is loaded.
        /// </summary>
        private string analyticsPageKey;

        private readonly IPhoneCallTask phoneCallTask;
        private readonly IBrowser browser;
        private readonly ISendEmailTask sendEmailTask;
        private readonly IResourcesService resourcesService;
        private readonly IBrand brand;

        public ResourcesDetailsPageViewModel(
            IPhoneCallTask phoneCallTask,
            IBrowser browser,
            ISendEmailTask sendEmailTask,
            INavigationService navigationService,
            IUserProvider userProvider,
            IResourcesService resourcesService,
            IBrand brand) : base(navigationService, userProvider)
        {
            this.phoneCallTask = phoneCallTask;
            this.browser = browser;
            this.sendEmailTask = sendEmailTask;
            this.resourcesService = resourcesService;
            this.brand = brand;

            // Created without a canExecute delegate, so both buttons stay enabled whether or not a
            // CTA was loaded.
            PrimaryCTACommand = new Command(ExecutePrimaryCTA);
            SecondaryCTACommand = new Command(ExecuteSecondaryCTA);

            // The URL arrives as the command parameter from the view; it is not read from
            // W2EmployeeBrand here.
            W2BrandUrlClickedCommand = new Command<string>(ExecuteBrandUrlClicked);
        }

        public bool HasLogo
        {
            get { return hasLogo; }
            set { SetProperty(ref hasLogo, value); }
        }

        public string Logo
        {
            get { return logo; }
            set { SetProperty(ref logo, value); }
        }

        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        public string PrimaryCTAText
        {
            get { return primaryCTAText; }
            set { SetProperty(ref primaryCTAText, value); }
        }

        public string SecondaryCTAText
        {
            get { return secondaryCTAText; }
            set { SetProperty(ref secondaryCTAText, value); }
        }

        public bool HasSecondaryCta
        {
            get { return hasSecondaryCTA; }
            set { SetProperty(ref hasSecondaryCTA, value); }
        }

        public bool IsW2Selected
        {
            get { return isW2Selected; }
            set { SetProperty(ref isW2Selected, value); }
        }

        public string W2EmployeeBrand
        {
            get { return w2EmployeeBrand; }
            set { SetProperty(ref w2EmployeeBrand, value); }
        }

        public Services.Models.ResourceType ResourceType
        {
            get { return _resourceType; }
            set { SetProperty(ref _resourceType, value); }
        }

        public ICommand PrimaryCTACommand { get; set; }
        public ICommand SecondaryCTACommand { get; set; }
        public ICommand W2BrandUrlClickedCommand { get; set; }

        public override string Page => "Resources Detail";

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);
            
            // Any exception raised while copying the item, including from the current-user lookup
            // on the tracking call, is passed to HandleApiError instead of escaping navigation.
            try
            {
                // If the key is missing or holds another type, nothing is set and the page keeps
                // its defaults.
                if (parameters.TryGetValue("resourceItem", out ResourceItemViewModel resourceItem))
                {
                    Title = resourceItem.Title;
                    Description = resourceItem.Description;
                    HasLogo = resourceItem.HasLogo;
                    Logo = resourceItem.Logo;
                    // The primary CTA is required: if it is null, reading Title throws and the
                    // catch below handles it. The secondary CTA is optional, and ?. short-circuits
                    // the whole chain, so SecondaryCTAText becomes null.
                    PrimaryCTAText = resourceItem.PrimaryCta.Title.ToPlatformCapitalization();
                    SecondaryCTAText = resourceItem.SecondaryCta?.Title.ToPlatformCapitalization();
                    HasSecondaryCta = resourceItem.HasSecondaryCta;
                    englishTitle = resourceItem.EnglishTitle;

                    primaryCTA = resourceItem.PrimaryCta;
                    secondaryCTA = resourceItem.SecondaryCta;
                    ResourceType = resourceItem.ResourceType;
                    // W2EmployeeBrand is assigned only for W2 resources; on any other type it
                    // keeps its current value.
                    IsW2Selected = resourceItem.ResourceType == Services.Models.ResourceType.W2;
                    if (IsW2Selected)
                    {
                        W2EmployeeBrand = brand.BrandUrl;
                    }

                    // For example, an English title of "Pay" gives the key "Resources Detail -
                    // Pay", which the URL and call tracking reuse.
                    analyticsPageKey = "Resources Detail - " + englishTitle;
                    SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), analyticsPageKey);
                }
            }
            catch (System.Exception e)
            {
                HandleApiError(e);
            }
        }

        private void ExecutePrimaryCTA()
        {
            ExecuteCTA(primaryCTA);
        }

        private void ExecuteSecondaryCTA()
        {
            // Only the secondary action is guarded, because it is the optional one.
            if (secondaryCTA != null)
            {
                ExecuteCTA(secondaryCTA);
            }
        }

        /// <summary>
        /// The parameter name shadows the brand field; the string passed in is opened as a URL
        /// exactly as given.
        /// </summary>
        private void ExecuteBrandUrlClicked(string brand)
        {
            browser.OpenUrlInBrowser(brand);
        }

        private void ExecuteCTA(ResourceItemViewModel.CTA cta)
        {
            // A None CTA performs no action, but the per-resource tracking after the switch still
            // runs for it.
            switch (cta.CTAType)
            {
                case ResourceItemViewModel.CTA.Type.Url:
                    OpenUrl(cta);
                    break;
                case ResourceItemViewModel.CTA.Type.Dial:
                    MakePhoneCall(cta);
                    break;
                case ResourceItemViewModel.CTA.Type.Mail:
                    var oaeUserId = System.Convert.ToString(UserProvider.CurrentUser?.OaeUserId);
                    // The initiated-email event is recorded before the mail composer is opened,
                    // and it always uses the same fixed labels.
                    SegmentAnalytics.TrackInitiatedEmail(oaeUserId, @"Resources Detail - " + englishTitle, @"W-2 Error", "Resources");
                    sendEmailTask.InitiateEmail(cta.MailTo, cta.MailSubject, cta.MailBody);
                    break;
                case ResourceItemViewModel.CTA.Type.None:
                    break;
            }
            // Runs for every CTA type, after the action-specific tracking done inside OpenUrl or
            // MakePhoneCall.
            TrackSegmentAnalytics(cta);
        }

        /// <summary>
        /// Maps the pair of current ResourceType and CTA type to one named event; for example,
        /// ComData with Dial sends COMDATA_CALLED. Pairs not listed, such as any EmployeeHandbook
        /// or Bwla CTA, send nothing.
        /// </summary>
        public void TrackSegmentAnalytics(ResourceItemViewModel.CTA cta)
        {
            var oaeUserId = System.Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            switch (ResourceType)
            {
                case Services.Models.ResourceType.W2:
                    switch (cta.CTAType)
                    {
                        case ResourceItemViewModel.CTA.Type.Url:
                            SegmentAnalytics.W2_OPENED(oaeUserId);
                            break;
                        case ResourceItemViewModel.CTA.Type.Mail:
                            SegmentAnalytics.W2_ERROR_EMAILED(oaeUserId);
                            break;
                    }
                    break;
                case Services.Models.ResourceType.ComData:
                    switch (cta.CTAType)
                    {
                        case ResourceItemViewModel.CTA.Type.Url:
                            SegmentAnalytics.COMDATA_OPENED(oaeUserId);
                            break;
                        case ResourceItemViewModel.CTA.Type.Dial:
                            SegmentAnalytics.COMDATA_CALLED(oaeUserId);
                            break;
                    }
                    break;
                // Only the Url action is reported for this resource; other CTA types fall through
                // without an event.
                case Services.Models.ResourceType.AntiHarassment:
                    switch (cta.CTAType)
                    {
                        case ResourceItemViewModel.CTA.Type.Url:
                        {
                            SegmentAnalytics.ANTIHARASSMENT_TRAINING_CLICKED(oaeUserId);
                            break;
                        }
                    }

                break;
                case Services.Models.ResourceType.TimeTrak:
                    switch (cta.CTAType)
                    {
                        case ResourceItemViewModel.CTA.Type.Url:
                            SegmentAnalytics.PEOPLENET_OPENED(oaeUserId);
                            break;
                    }
                    break;
            }
        }

        private void OpenUrl(ResourceItemViewModel.CTA cta)
        {
            // The browser is opened first, and the external-webview event then records both the
            // URL and this page's analytics key.
            browser.OpenUrlInBrowser(cta.Url);
            var oaeUserId = System.Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
            SegmentAnalytics.TrackOpenExternalWebview(oaeUserId, cta.Url, analyticsPageKey);
        }

        private void MakePhoneCall(ResourceItemViewModel.CTA cta)
        {
            // When the device cannot place calls, the method returns before tracking the call.
            // ExecuteCTA still calls TrackSegmentAnalytics afterwards, so ComData reports
            // COMDATA_CALLED even in that case.
            if (!phoneCallTask.CanMakePhoneCall)
                return;

            phoneCallTask.MakePhoneCall(cta.PhoneNumber);
            var oaeUserId = System.Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
            SegmentAnalytics.TrackCallContact(oaeUserId, analyticsPageKey, CallContactCTA.Button, cta.PhoneNumberContactType);
        }
    }
}
