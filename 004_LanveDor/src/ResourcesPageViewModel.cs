/*
 * Drives the resources list screen. InitializeAsync records a screen view and fills Resources with
 * items created by IResourcesService: three fixed entries, plus optional ones chosen by user
 * eligibility flags or demo mode, then sorted by title. AfterNavigatedTo supports a deep link that
 * passes a ResourceType name under "resourceType". It presents the matching listed item, or shows
 * a snackbar saying the user is not eligible when that resource is not in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.ViewModels;
using Prism.Navigation;

namespace LanveDor
{
    public class ResourcesPageViewModel : NavigationAwareViewModelBase
    {
        public override string Page => "Resources List";

        private List<ResourceItemViewModel> resources;

        public List<ResourceItemViewModel> Resources
        {
            get => resources;
            set => SetProperty(ref resources, value);
        }

        private readonly IResourcesService resourcesService;
        private readonly IBrand brand;
        private readonly IApplicationStateManager applicationStateManager;

        /// <summary>
        /// Unlike the detail view model, this one passes its navigation route name to the base
        /// constructor.
        /// </summary>
        public ResourcesPageViewModel(
            INavigationService navigationService,
            Services.Providers.IUserProvider userProvider,
            IBrand brand,
            IResourcesService resourcesService,
            IApplicationStateManager applicationStateManager) : base("Navigation/ResourcesPage", navigationService, userProvider)
        {
            this.brand = brand;
            this.resourcesService = resourcesService;
            this.applicationStateManager = applicationStateManager;
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);

            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Resources List");

            LoadResources();
        }

        public override void AfterNavigatedTo(INavigationParameters parameters)
        {
            base.AfterNavigatedTo(parameters);

            try
            {
                // Both checks must succeed. Enum.TryParse here is case-sensitive, so "W2" matches
                // but "w2" does not and nothing happens.
                if (parameters.TryGetValue("resourceType", out string navigatedResourceType) &&
                    Enum.TryParse(navigatedResourceType, out ResourceType resource))
                {
                    // A null Resources list is treated the same as a resource the user was not
                    // given, so it also leads to the snackbar.
                    var selectedResourceItemViewModel = Resources?.FirstOrDefault(o => o.ResourceType == resource);

                    if (selectedResourceItemViewModel == null)
                    {
                        var message = GetFormattedString(
                            "ResourcesNotEligible",
                            brand.Name);

                        DisplaySnackBar(message: message, acceptButtonKey: "Ok");
                    }
                    else
                    {
                        selectedResourceItemViewModel.Present();
                    }
                }
            }
            catch (Exception e)
            {
                // Failures here are only logged; the user sees no message.
                Log.Error(e);
            }
        }

        private void LoadResources()
        {
            // These three entries appear for every user, regardless of any eligibility flag.
            var resourceLinks = new List<ResourceItemViewModel>
            {
                resourcesService.CreateItem(NavigationService, ResourceType.W2),
                resourcesService.CreateItem(NavigationService, ResourceType.ComData),
                resourcesService.CreateItem(NavigationService, ResourceType.EmployeeHandbook),
            };

            // Because && binds tighter than ||, this reads as (a user exists and needs the
            // training) or demo mode; for example, demo mode adds AntiHarassment even when there
            // is no current user.
            if (UserProvider?.CurrentUser != null && UserProvider.CurrentUser.IsAntiHarassmentTrainingRequired || (applicationStateManager != null && applicationStateManager.IsInDemoMode))
            {
                resourceLinks.Add(resourcesService.CreateItem(NavigationService, ResourceType.AntiHarassment));
            }

            // A missing current user makes the ?. yield null, and ?? false treats that user as not
            // eligible.
            if (UserProvider.CurrentUser?.BwlaEligible ?? false)
            {
                resourceLinks.Add(resourcesService.CreateItem(NavigationService, ResourceType.Bwla));
            }

            // Same grouping as the anti-harassment check: the user's TimeTrak eligibility, or demo
            // mode.
            if (UserProvider?.CurrentUser != null && UserProvider.CurrentUser.TimeTrakEligible || (applicationStateManager != null && applicationStateManager.IsInDemoMode))
            {
                resourceLinks.Add(resourcesService.CreateItem(NavigationService, ResourceType.TimeTrak));
            }

            // Sorting by title means the displayed order does not follow the order in which items
            // were added above.
            Resources = resourceLinks.OrderBy(item => item.Title).ToList();
        }
    }
}
