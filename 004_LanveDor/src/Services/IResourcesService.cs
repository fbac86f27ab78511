/*
 * Builds a resource item view model for a resource type, using the given navigation service.
 */
using LanveDor.Services.Models;
using Prism.Navigation;

namespace LanveDor.Services
{
    public interface IResourcesService
    {
        ResourceItemViewModel CreateItem(INavigationService navigationService, ResourceType resourceType);
    }
}
