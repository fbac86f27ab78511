// Stands in for Rg.Plugins.Popup's popup navigation: the stack of open popups (the top one is what the screen shows),
// plus the namespace Rg.Plugins.Popup.Extensions that the app imports without using a member.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static Rg.Plugins.Popup.Contracts.IPopupNavigation Instance { get; } = new Popups();

        sealed class Popups : Rg.Plugins.Popup.Contracts.IPopupNavigation
        {
            readonly List<PopupPage> _pages = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => _pages.AsReadOnly();

            /// <summary>
            /// The animate argument is ignored and the task is already complete on return, whereas
            /// the plugin plays the page's animation before its task completes.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (page == null) throw new ArgumentNullException(nameof(page));
                if (_pages.Contains(page)) throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before pushing it again.");
                _pages.Add(page);
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                if (_pages.Count == 0) throw new IndexOutOfRangeException("No page in the popup stack.");
                var page = _pages[_pages.Count - 1];
                _pages.RemoveAt(_pages.Count - 1);
                page.SendDisappearing();
                return Task.CompletedTask;
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtensions { }
}
