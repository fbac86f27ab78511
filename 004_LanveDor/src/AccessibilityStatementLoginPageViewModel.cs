using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Services.Providers;
using Prism.Navigation;

namespace LanveDor
{
    /// <summary>
    /// The accessibility statement opened from the login screen (with "accessibilityItem"): shown with its own
    /// top bar and close button; as no user is signed in, the e-mail carries no account details.
    /// </summary>
    public class AccessibilityStatementLoginPageViewModel : AccessibilityStatementPageViewModel
    {
        private bool needsTopBar;

        /// <summary>
        /// Passes a null menu path to the base, where the public base constructor passes the menu's
        /// AccessibilityStatementPage path.
        /// </summary>
        public AccessibilityStatementLoginPageViewModel(INavigationService navigationService, IUserProvider userProvider,
            ISendEmailTask sendEmailTask, IBrand brand)
            : base(null, navigationService, userProvider, sendEmailTask, brand)
        {
            CloseButtonCommand = new ThrottledCommand(() => NavigationService.GoBackAsync());
        }

        public ICommand CloseButtonCommand { get; }

        public bool NeedsTopBar
        {
            get => needsTopBar;
            set => SetProperty(ref needsTopBar, value);
        }

        public override Task InitializeAsync(INavigationParameters parameters)
        {
            // A missing parameter or a false value leaves the top bar hidden. It is set before the
            // base initialization runs.
            NeedsTopBar = parameters.TryGetValue("accessibilityItem", out bool accessibilityItem) && accessibilityItem;
            return base.InitializeAsync(parameters);
        }

        protected override Task ContactUs()
        {
            // Writes to the brand's contact address with an empty body, in place of the feedback
            // e-mail the base class sends.
            sendEmailTask.InitiateEmail(brand.ContactUsEmail, ResourceHelper.GetFormattedString("ContactUsEmailSubjectFormat", brand.Name), string.Empty);
            return Task.CompletedTask;
        }
    }
}
