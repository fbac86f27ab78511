/*
 * Backs an about page that shows a brand-specific URL. The constructor sets PageURL once from the
 * injected brand's AboutBrandUrl and wires two commands: a close command that goes back, and a
 * command that opens the open-source credits page. Each arrival on the page reports a screen view
 * named "About" to analytics, keyed by the current user's id.
 */
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Providers;
using Prism.Commands;
using Prism.Navigation;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public class AboutPageViewModel : NavigationAwareViewModelBase
    {
        private string pageURL;
        protected readonly IBrand brand;

        public AboutPageViewModel(INavigationService navigationService,
                                    IAuthenticationService authenticationService,
                                    IUserProvider userProvider,
                                    IBrand brand) : base(navigationService, userProvider)
        {
            this.brand = brand;

            CloseButtonCommand = new DelegateCommand(() =>
            {
                NavigationService.GoBackAsync();
            });

            OpenSourceCreditCommand = new DelegateCommand(OpenSourceCredit);

            PageURL = this.brand.AboutBrandUrl;
        }

        public string PageURL
        {
            get { return pageURL; }
            set { SetProperty(ref pageURL, value); }
        }


        public ICommand CloseButtonCommand { get; }

        public DelegateCommand OpenSourceCreditCommand { get; set; }

        public ICommand OnNavigatingCommand { get; }
        public ICommand OnNavigatedCommand { get; }

        public override string Page => "Create Account";
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The id is read again on every arrival, so the analytics event names whoever is
            // signed in at that moment.
            var userId = UserProvider.CurrentUser.OaeUserId.ToString();
            SegmentAnalytics.TRACK_SCREEN_VIEW(userId, "About");
        }

        /// <summary>
        /// Declared async void because DelegateCommand takes a plain Action, so callers cannot
        /// await the navigation.
        /// </summary>
        private async void OpenSourceCredit()
        {
            // No parameters are passed; the two true flags ask Prism for modal, animated
            // navigation.
            await NavigationService.NavigateAsync("OpenSourceCreditPage", null, true, true);
        }
    }
}
