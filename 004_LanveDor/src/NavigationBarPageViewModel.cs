/*
 * View model with no page name and no initialization work, using only the base navigation and user
 * handling.
 */
using System.Threading.Tasks;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using Prism.Navigation;

namespace LanveDor
{
    public class NavigationBarPageViewModel : NavigationAwareViewModelBase
    {
        public NavigationBarPageViewModel(INavigationService navigationService, IUserProvider userProvider)
        : base(navigationService, userProvider)
        {
        }

        public override string Page => null;

        /// <summary>
        /// Empty body, so nothing happens on initialization.
        /// </summary>
        public override async Task InitializeAsync(INavigationParameters parameters)
        {
        }
    }
}
