/*
 * Contract for pushing a page as an overlay and popping it again.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanveDor.Services
{
    public interface IOverlayNavigationService
    {
        Task PushOverlay(Page page);
        Task PopOverlay();
    }
}
