/*
 * Hooks that are awaited when an overlay appears and when it disappears.
 */
using System.Threading.Tasks;

namespace LanveDor.Services
{
    public interface IOverlayLifecycleAware
    {
        Task OnOverlayAppearing();
        Task OnOverlayDisappearing();
    }
}
