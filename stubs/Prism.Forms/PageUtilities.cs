// Stand-in for Prism.Forms' Prism.Common page helpers: IPageAware, IApplicationProvider/ApplicationProvider and
// PageUtilities (the visible page, calling the navigation interfaces on a page and on its view model, destroying pages).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Common
{
    /// <summary>A navigation service bound to the page it navigates from.</summary>
    public interface IPageAware
    {
        Page Page { get; set; }
    }

    public interface IApplicationProvider
    {
        Page MainPage { get; set; }
    }

    public class ApplicationProvider : IApplicationProvider
    {
        public Page MainPage
        {
            // With no Application.Current this gives null, where Prism's getter throws a
            // NullReferenceException.
            get => Application.Current?.MainPage;
            set => Application.Current.MainPage = value;
        }
    }

    public static class PageUtilities
    {
        /// <summary>Calls the action on the view if it is a T, then on its BindingContext if that is a T.</summary>
        public static void InvokeViewAndViewModelAction<T>(object view, Action<T> action) where T : class
        {
            // A page that is its own BindingContext gets the action once here; Prism calls it
            // twice and also walks the page's partial views, which this stub skips.
            if (view is T viewAsT)
                action(viewAsT);
            if (view is BindableObject bindable && bindable.BindingContext is T viewModelAsT && !ReferenceEquals(viewModelAsT, view))
                action(viewModelAsT);
        }

        public static async Task InvokeViewAndViewModelActionAsync<T>(object view, Func<T, Task> action) where T : class
        {
            if (view is T viewAsT)
                await action(viewAsT);
            if (view is BindableObject bindable && bindable.BindingContext is T viewModelAsT && !ReferenceEquals(viewModelAsT, view))
                await action(viewModelAsT);
        }

        /// <summary>The page the user sees: the top modal page (else mainPage), down through flyout detail, current tab and navigation top.</summary>
        public static Page GetCurrentPage(Page mainPage)
        {
            if (mainPage == null) return null;
            var page = mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage;
            return GetOnNavigatedToTargetFromChild(page);
        }

        public static Page GetOnNavigatedToTargetFromChild(Page target)
        {
            // Prism also descends into a CarouselPage's CurrentPage; here a carousel page is
            // itself the target.
            Page child = target switch
            {
                FlyoutPage flyout => flyout.Detail,
                TabbedPage tabbed => tabbed.CurrentPage,
                NavigationPage navigation => navigation.CurrentPage,
                _ => null
            };
            return child != null ? GetOnNavigatedToTargetFromChild(child) : target;
        }

        public static async Task<bool> CanNavigateAsync(object page, INavigationParameters parameters)
        {
            var result = true;
            InvokeViewAndViewModelAction<IConfirmNavigation>(page, v => result &= v.CanNavigate(parameters));
            if (!result) return false;
            await InvokeViewAndViewModelActionAsync<IConfirmNavigationAsync>(page, async v => result &= await v.CanNavigateAsync(parameters));
            return result;
        }

        public static async Task OnInitializedAsync(object page, INavigationParameters parameters)
        {
            if (page == null) return;
            InvokeViewAndViewModelAction<IInitialize>(page, v => v.Initialize(parameters));
            await InvokeViewAndViewModelActionAsync<IInitializeAsync>(page, v => v.InitializeAsync(parameters));
        }

        public static void OnNavigatedFrom(object page, INavigationParameters parameters)
        {
            if (page != null)
                InvokeViewAndViewModelAction<INavigatedAware>(page, v => v.OnNavigatedFrom(parameters));
        }

        public static void OnNavigatedTo(object page, INavigationParameters parameters)
        {
            if (page != null)
                InvokeViewAndViewModelAction<INavigatedAware>(page, v => v.OnNavigatedTo(parameters));
        }

        /// <summary>Destroys the page's children, calls IDestructible on page and view model, drops its behaviors and BindingContext.</summary>
        public static void DestroyPage(Page page) => DestroyPage(page, null);

        /// <summary>A child sharing its parent's view model (by inheritance) leaves it to the parent.</summary>
        static void DestroyPage(Page page, object parentViewModel)
        {
            if (page == null) return;
            try
            {
                IEnumerable<Page> children = page switch
                {
                    FlyoutPage flyout => new[] { flyout.Flyout, flyout.Detail },
                    TabbedPage tabbed => tabbed.Children.Reverse(),
                    NavigationPage navigation => navigation.Pages.Reverse(),
                    _ => Enumerable.Empty<Page>()
                };
                foreach (var child in children.Where(c => c != null).ToList())
                    DestroyPage(child, page.BindingContext);
                if (page is IDestructible destructible)
                    destructible.Destroy();
                if (page.BindingContext is IDestructible viewModel && page.BindingContext != page && page.BindingContext != parentViewModel)
                    viewModel.Destroy();
                page.Behaviors?.Clear();
                page.BindingContext = null;
            }
            catch (Exception ex)
            {
                throw new Exception($"Cannot destroy {page}.", ex);
            }
        }

        public static void DestroyWithModalStack(Page page, IList<Page> modalStack)
        {
            foreach (var modal in modalStack.Reverse())
                DestroyPage(modal);
            DestroyPage(page);
        }

        /// <summary>The back key (not the navigation service) removed previousPage; currentPage is now shown.</summary>
        public static void HandleSystemGoBack(Page previousPage, Page currentPage)
        {
            var parameters = new NavigationParameters().WithMode(NavigationMode.Back);
            OnNavigatedFrom(previousPage, parameters);
            OnNavigatedTo(GetOnNavigatedToTargetFromChild(currentPage), parameters);
            DestroyPage(previousPage);
        }

        /// <summary>The NavigationPage whose stack holds the page (looking through the tabbed page it is a tab of).</summary>
        public static NavigationPage GetParentNavigationPage(Page page)
        {
            for (var element = page?.Parent; element != null; element = element.Parent)
            {
                if (element is NavigationPage navigationPage) return navigationPage;
                if (!(element is TabbedPage)) return null;
            }
            return null;
        }
    }
}
