/*
 * Shows one cache entry as a title and a body, taken from the "infoTitle" and "infoContent"
 * navigation parameters when the page initializes. A missing or non-string parameter leaves that
 * property unchanged, at its default of null.
 */
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System.Threading.Tasks;
using LanveDor.Services;
using LanveDor.Services.Providers;

namespace LanveDor.ViewModels
{
    public class CacheContentPageViewModel : NavigationAwareViewModelBase
    {
        private string content;
        private string title;

        public CacheContentPageViewModel(
            INavigationService navigationService,
            IUserProvider userProvider) : base(navigationService, userProvider)
        {

        }
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                SetProperty(ref title, value);
            }
        }
        public string Content
        {
            get
            {
                return content;
            }
            set
            {
                SetProperty(ref content, value);
            }
        }
        public override string Page => "Cache Browser";

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);
            // TryGetValue only assigns when the key is present with a string value, so the two
            // parameters are optional and independent of each other.
            if (parameters.TryGetValue<string>("infoTitle", out string infoTitle))
            {
                Title = infoTitle;
            }

            if (parameters.TryGetValue<string>("infoContent", out string infoContent))
            {
                Content = infoContent;
            }
        }
    }
}
