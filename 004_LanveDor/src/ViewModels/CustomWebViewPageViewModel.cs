/*
 * Points an embedded web page at the brand's apply address and offers a close command that goes
 * back. The address is chosen once, in the constructor, from the ApplyWithAIO feature toggle.
 * Later toggle changes do not move an open page.
 */
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using Prism.Commands;
using Prism.Navigation;
using System.Windows.Input;
using Xamarin.Forms;
using Convert = System.Convert;

namespace LanveDor.ViewModels
{
    public class CustomWebViewPageViewModel : NavigationAwareViewModelBase
    {
        private string pageURL;
        protected readonly IBrand brand;

        public CustomWebViewPageViewModel(INavigationService navigationService, IAuthenticationService authenticationService, 
                                IUserProvider userProvider, IBrand brand) : base(navigationService, userProvider)
        {
            this.brand = brand;

            CloseButtonCommand = new DelegateCommand(() => {
                                        NavigationService.GoBackAsync();
            });
            var userId = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);
            bool isRedesignEnabled = FeatureToggleRegistry.ContainsEnabled(Feature.ApplyWithAIO);
            // When the toggle is on, ApplyAIOUrl is wrapped with an https scheme and a trailing
            // slash, so it must hold a bare host. When it is off, ApplyUrl is used exactly as
            // stored.
            PageURL = isRedesignEnabled ? $"https://{this.brand.ApplyAIOUrl}/" : this.brand.ApplyUrl;
        }

        public string PageURL
        {
            get { return pageURL; }
            set { SetProperty(ref pageURL, value); }
        }
     

        public ICommand CloseButtonCommand { get; }
        public ICommand OnNavigatingCommand { get; }
        public ICommand OnNavigatedCommand { get; } 
        public override string Page => "Create Account";
    }
}
