using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanveDor.Services
{
    /// <summary>
    /// Shows the modals of <see cref="ModalService"/> over the current screen: the page is pushed on the application's
    /// modal stack without the platform animation, and plays its own (<see cref="IOverlayLifecycleAware"/>).
    /// Only overlays are popped: with none shown, <see cref="PopOverlay"/> does nothing.
    /// </summary>
    public class OverlayNavigationService : IOverlayNavigationService
    {
        private readonly Stack<Page> overlays = new Stack<Page>();

        public async Task PushOverlay(Page page)
        {
            // The page is pushed before it is recorded, so a failed push leaves nothing on the
            // overlay stack.
            await Application.Current.MainPage.Navigation.PushModalAsync(page, false);
            overlays.Push(page);

            if (page is IOverlayLifecycleAware overlay)
            {
                await overlay.OnOverlayAppearing();
            }
        }

        public async Task PopOverlay()
        {
            var navigation = Application.Current.MainPage.Navigation;

            // an overlay may already be gone with its screen (e.g. a new main page)
            while (overlays.Count > 0 && !navigation.ModalStack.Contains(overlays.Peek()))
            {
                overlays.Pop();
            }

            if (overlays.Count == 0)
            {
                return;
            }

            var page = overlays.Pop();

            // The overlay plays its closing animation before it leaves the modal stack.
            if (page is IOverlayLifecycleAware overlay)
            {
                await overlay.OnOverlayDisappearing();
            }

            // Popped only when it is the topmost modal, so a modal pushed above it is never
            // removed by mistake.
            if (navigation.ModalStack.LastOrDefault() == page)
            {
                await navigation.PopModalAsync(false);
            }
        }
    }
}
