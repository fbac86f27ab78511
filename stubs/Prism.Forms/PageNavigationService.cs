// Stand-in for Prism.Forms' PageNavigationService and its helpers (PageNavigationRegistry, RegisterForNavigation,
// GetNavigationUriPath, NavigationException).
// URIs: "app:///A/B/C" (absolute: builds A with B, C inside and makes it Application.MainPage), "B" or "B/C" (relative to
// the page the service belongs to: pushed on its NavigationPage, or modally when it has none or useModalNavigation is true;
// a FlyoutPage gets the segment as its new Detail). "?k=v" after a segment adds parameters; "selectedTab=Name" selects a
// tab of a TabbedPage, "useModalNavigation=true" pushes that segment modally. For each page: IConfirmNavigation(Async) on the page left, IInitialize(Async) on the new page,
// then OnNavigatedFrom / OnNavigatedTo, and IDestructible on pages removed; each on the page and on its view model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Prism.Behaviors;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public class NavigationException : Exception
    {
        public const string IConfirmNavigationReturnedFalse = "IConfirmNavigation returned false";
        public const string NoPageIsRegistered = "No Page has been registered with the provided key";
        public const string CannotGoBack = "There is no page to go back to";

        public NavigationException(string message, Page page, Exception innerException = null) : base(message, innerException)
        {
            Page = page;
        }

        public Page Page { get; }
    }

    /// <summary>Names given by RegisterForNavigation and the page types they stand for.</summary>
    public static class PageNavigationRegistry
    {
        static readonly Dictionary<string, Type> pages = new Dictionary<string, Type>();

        public static void Register(string name, Type pageType)
        {
            lock (pages) pages[name] = pageType;
        }

        public static Type GetPageType(string name)
        {
            lock (pages) return name != null && pages.TryGetValue(name, out var type) ? type : null;
        }

        public static string GetPageName(Type pageType)
        {
            lock (pages) return pages.FirstOrDefault(p => p.Value == pageType).Key ?? pageType.Name;
        }
    }

    public class PageNavigationService : INavigationService, IPageAware
    {
        static int navigating, building;
        /// <summary>Modal pages pushed by a page an absolute navigation is still building (the key), pushed when it becomes MainPage.</summary>
        static readonly List<KeyValuePair<Page, Page>> pendingModals = new List<KeyValuePair<Page, Page>>();

        protected readonly IContainerProvider _container;
        protected readonly IApplicationProvider _applicationProvider;
        protected readonly IPageBehaviorFactory _pageBehaviorFactory;

        public PageNavigationService(IContainerProvider container, IApplicationProvider applicationProvider, IPageBehaviorFactory pageBehaviorFactory)
        {
            _container = container;
            _applicationProvider = applicationProvider;
            _pageBehaviorFactory = pageBehaviorFactory;
        }

        /// <summary>True while a navigation service (not the back key) changes the stacks.</summary>
        internal static bool IsNavigating => navigating > 0;

        public Page Page { get; set; }

        protected Page GetCurrentPage() => Page ?? _applicationProvider.MainPage;

        #region INavigationService

        public Task<INavigationResult> GoBackAsync() => GoBackInternal(null, null, true);

        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters) => GoBackInternal(parameters, null, true);

        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters, bool? useModalNavigation, bool animated) =>
            GoBackInternal(parameters, useModalNavigation, animated);

        public Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters) => GoBackToRootInternal(parameters);

        public Task<INavigationResult> NavigateAsync(Uri uri) => NavigateInternal(uri, null, null, true);

        public Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters) => NavigateInternal(uri, parameters, null, true);

        public Task<INavigationResult> NavigateAsync(string name) => NavigateInternal(name, null, null, true);

        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters) => NavigateInternal(name, parameters, null, true);

        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated) =>
            NavigateInternal(name, parameters, useModalNavigation, animated);

        #endregion

        #region Going back

        protected virtual async Task<INavigationResult> GoBackInternal(INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            var page = Page ?? PageUtilities.GetCurrentPage(_applicationProvider.MainPage);
            try
            {
                System.Threading.Interlocked.Increment(ref navigating);
                var segmentParameters = UriParsingHelper.GetSegmentParameters(null, parameters).WithMode(NavigationMode.Back);
                if (!await PageUtilities.CanNavigateAsync(page, segmentParameters))
                    throw new NavigationException(NavigationException.IConfirmNavigationReturnedFalse, page);

                Page popped = null;
                if (UseModalGoBack(page, useModalNavigation))
                {
                    if (page.Navigation.ModalStack.Count > 0)
                        popped = await page.Navigation.PopModalAsync(animated);
                }
                else
                {
                    var navigationPage = page as NavigationPage ?? PageUtilities.GetParentNavigationPage(page);
                    if (navigationPage != null && navigationPage.Pages.Count > 1)
                        popped = await navigationPage.PopAsync(animated);
                }
                if (popped == null)
                    throw new NavigationException(NavigationException.CannotGoBack, page);

                PageUtilities.OnNavigatedFrom(page, segmentParameters);
                PageUtilities.OnNavigatedTo(PageUtilities.GetCurrentPage(_applicationProvider.MainPage), segmentParameters);
                PageUtilities.DestroyPage(popped);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref navigating);
            }
        }

        bool UseModalGoBack(Page page, bool? useModalNavigation)
        {
            if (useModalNavigation.HasValue) return useModalNavigation.Value;
            var navigationPage = page as NavigationPage ?? PageUtilities.GetParentNavigationPage(page);
            if (navigationPage == null) return true;
            return navigationPage.Pages.Count <= 1 && navigationPage.Navigation.ModalStack.Contains(TopLevel(navigationPage));
        }

        /// <summary>The page holding this one directly under the Application (MainPage or a modal page).</summary>
        static Page TopLevel(Page page)
        {
            Element element = page;
            while (element.Parent is Page parent) element = parent;
            return (Page)element;
        }

        protected virtual async Task<INavigationResult> GoBackToRootInternal(INavigationParameters parameters)
        {
            var page = Page ?? PageUtilities.GetCurrentPage(_applicationProvider.MainPage);
            try
            {
                System.Threading.Interlocked.Increment(ref navigating);
                var segmentParameters = UriParsingHelper.GetSegmentParameters(null, parameters).WithMode(NavigationMode.Back);
                if (!await PageUtilities.CanNavigateAsync(page, segmentParameters))
                    throw new NavigationException(NavigationException.IConfirmNavigationReturnedFalse, page);
                var navigationPage = page as NavigationPage ?? PageUtilities.GetParentNavigationPage(page)
                                     ?? throw new NavigationException(NavigationException.CannotGoBack, page);
                var removed = navigationPage.Pages.Skip(1).Reverse().ToList();
                await navigationPage.PopToRootAsync(false);
                PageUtilities.OnNavigatedFrom(page, segmentParameters);
                PageUtilities.OnNavigatedTo(navigationPage.RootPage, segmentParameters);
                foreach (var p in removed) PageUtilities.DestroyPage(p);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref navigating);
            }
        }

        #endregion

        #region Navigating

        protected virtual Task<INavigationResult> NavigateInternal(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated) =>
            NavigateInternal(UriParsingHelper.Parse(name), parameters, useModalNavigation, animated);

        protected virtual async Task<INavigationResult> NavigateInternal(Uri uri, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            try
            {
                System.Threading.Interlocked.Increment(ref navigating);
                var segments = UriParsingHelper.GetUriSegments(uri);
                if (uri.IsAbsoluteUri)
                    await ProcessNavigationForAbsoluteUri(segments, parameters, useModalNavigation, animated);
                else
                    await ProcessNavigation(GetCurrentPage(), segments, parameters, useModalNavigation, animated);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref navigating);
            }
        }

        protected virtual async Task ProcessNavigation(Page currentPage, Queue<string> segments, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            if (segments.Count == 0) return;
            var nextSegment = segments.Dequeue();
            if (UriParsingHelper.GetSegmentParameters(nextSegment).TryGetValue<bool>(KnownNavigationParameters.UseModalNavigation, out var modal))
                useModalNavigation = modal;
            switch (currentPage)
            {
                case null:
                    var rootPage = CreatePageFromSegment(nextSegment);
                    await ProcessNavigation(rootPage, segments, parameters, useModalNavigation, animated);
                    await DoNavigateAction(null, nextSegment, rootPage, parameters, () => DoPush(null, rootPage, useModalNavigation, animated));
                    break;
                case NavigationPage navigationPage:
                    await ProcessNavigationForNavigationPage(navigationPage, nextSegment, segments, parameters, useModalNavigation, animated);
                    break;
                case FlyoutPage flyoutPage:
                    await ProcessNavigationForFlyoutPage(flyoutPage, nextSegment, segments, parameters, useModalNavigation, animated);
                    break;
                default:
                    await ProcessNavigationForContentPage(currentPage, nextSegment, segments, parameters, useModalNavigation, animated);
                    break;
            }
        }

        protected virtual async Task ProcessNavigationForAbsoluteUri(Queue<string> segments, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            var nextSegment = segments.Dequeue();
            var nextPage = CreatePageFromSegment(nextSegment);
            building++;
            try { await ProcessNavigation(nextPage, segments, parameters, useModalNavigation, animated); }
            finally { building--; }

            var oldMainPage = _applicationProvider.MainPage;
            var modalStack = oldMainPage?.Navigation.ModalStack.ToList() ?? new List<Page>();
            await DoNavigateAction(GetCurrentPage(), nextSegment, nextPage, parameters, async () =>
            {
                // The new main page replaces the whole screen, modal pages included.
                foreach (var _ in modalStack)
                    await oldMainPage.Navigation.PopModalAsync(false);
                await DoPush(null, nextPage, useModalNavigation, animated);
            });
            if (oldMainPage != null && oldMainPage != nextPage)
                PageUtilities.DestroyWithModalStack(oldMainPage, modalStack);
        }

        protected virtual async Task ProcessNavigationForContentPage(Page currentPage, string nextSegment, Queue<string> segments, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            var nextPage = CreatePageFromSegment(nextSegment);
            if (nextPage is NavigationPage && useModalNavigation == null)
                useModalNavigation = true; // a NavigationPage is not pushed inside another one
            if (!UseModalNavigation(currentPage, useModalNavigation))
            {
                // Pushed first, so that the pages after it land on the same navigation stack.
                await DoNavigateAction(currentPage, nextSegment, nextPage, parameters, () => DoPush(currentPage, nextPage, false, animated));
                await ProcessNavigation(nextPage, segments, parameters, useModalNavigation, animated);
                return;
            }
            await ProcessNavigation(nextPage, segments, parameters, useModalNavigation, animated);
            await DoNavigateAction(currentPage, nextSegment, nextPage, parameters, () => DoPush(currentPage, nextPage, useModalNavigation, animated));
        }

        protected virtual async Task ProcessNavigationForNavigationPage(NavigationPage currentPage, string nextSegment, Queue<string> segments, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            if (currentPage.Pages.Count == 0)
            {
                var root = CreatePageFromSegment(nextSegment);
                await DoNavigateAction(null, nextSegment, root, parameters, () => currentPage.PushAsync(root, false));
                await ProcessNavigation(root, segments, parameters, false, animated);
                return;
            }

            if (useModalNavigation == true)
            {
                await ProcessNavigationForContentPage(currentPage.CurrentPage, nextSegment, segments, parameters, true, animated);
                return;
            }

            // The stack is cleared down to its root; the root stays if it is the page asked for, else it is replaced.
            var oldTop = currentPage.CurrentPage;
            // In this stub the NavigationPage's stack is always cleared down to its root.
            // Prism.Forms first checks INavigationPageOptions.ClearNavigationStackOnNavigation on
            // the NavigationPage and on its view model, and keeps the stack when that returns
            // false. This stub never reads that option.
            var destroyPages = currentPage.Pages.Skip(1).Reverse().ToList();
            await currentPage.PopToRootAsync(false);
            var root0 = currentPage.RootPage;
            if (root0.GetType() == PageNavigationRegistry.GetPageType(UriParsingHelper.GetSegmentName(nextSegment)))
            {
                await DoNavigateAction(oldTop, nextSegment, root0, parameters, () =>
                {
                    SelectPageTab(root0, UriParsingHelper.GetSegmentParameters(nextSegment));
                    return Task.CompletedTask;
                });
                await ProcessNavigation(root0, segments, parameters, false, animated);
            }
            else
            {
                var newRoot = CreatePageFromSegment(nextSegment);
                await DoNavigateAction(oldTop, nextSegment, newRoot, parameters, async () =>
                {
                    await currentPage.PushAsync(newRoot, animated);
                    currentPage.RemovePage(root0);
                });
                destroyPages.Add(root0);
                await ProcessNavigation(newRoot, segments, parameters, false, animated);
            }
            foreach (var page in destroyPages)
                PageUtilities.DestroyPage(page);
        }

        protected virtual async Task ProcessNavigationForFlyoutPage(FlyoutPage currentPage, string nextSegment, Queue<string> segments, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            var isPresented = IsPresentedAfterNavigation(currentPage);
            var detail = currentPage.Detail;

            if (useModalNavigation == true && detail != null)
            {
                var modalPage = CreatePageFromSegment(nextSegment);
                await ProcessNavigation(modalPage, segments, parameters, true, animated);
                await DoNavigateAction(currentPage, nextSegment, modalPage, parameters, () =>
                {
                    currentPage.IsPresented = isPresented;
                    return DoPush(currentPage, modalPage, true, animated);
                });
                return;
            }

            var nextType = PageNavigationRegistry.GetPageType(UriParsingHelper.GetSegmentName(nextSegment));
            var reuse = detail != null && detail.GetType() == nextType &&
                        (!(detail is NavigationPage navigationPage) ||
                         (segments.Count > 0 && navigationPage.CurrentPage?.GetType() ==
                          PageNavigationRegistry.GetPageType(UriParsingHelper.GetSegmentName(segments.Peek())) &&
                          navigationPage.Pages.Count == 1));
            if (reuse)
            {
                await ProcessNavigation(detail, segments, parameters, useModalNavigation, animated);
                await DoNavigateAction(null, nextSegment, detail, parameters, () =>
                {
                    SelectPageTab(detail, UriParsingHelper.GetSegmentParameters(nextSegment));
                    currentPage.IsPresented = isPresented;
                    return Task.CompletedTask;
                });
                return;
            }

            var newDetail = CreatePageFromSegment(nextSegment);
            await ProcessNavigation(newDetail, segments, parameters, newDetail is NavigationPage ? false : (bool?)true, animated);
            await DoNavigateAction(null, nextSegment, newDetail, parameters, () =>
            {
                if (detail is NavigationPage oldNavigation)
                    PageUtilities.OnNavigatedFrom(oldNavigation.CurrentPage, UriParsingHelper.GetSegmentParameters(nextSegment, parameters).WithMode(NavigationMode.New));
                currentPage.IsPresented = isPresented;
                currentPage.Detail = newDetail;
                PageUtilities.DestroyPage(detail);
                return Task.CompletedTask;
            });
        }

        static bool IsPresentedAfterNavigation(FlyoutPage page)
        {
            var result = false;
            PageUtilities.InvokeViewAndViewModelAction<IFlyoutPageOptions>(page, o => result = o.IsPresentedAfterNavigation);
            PageUtilities.InvokeViewAndViewModelAction<IMasterDetailPageOptions>(page, o => result = o.IsPresentedAfterNavigation);
            return result;
        }

        /// <summary>Modal when asked, else when the page has no NavigationPage to push on.</summary>
        static bool UseModalNavigation(Page currentPage, bool? useModalNavigation)
        {
            if (useModalNavigation.HasValue) return useModalNavigation.Value;
            if (currentPage is NavigationPage) return false;
            return PageUtilities.GetParentNavigationPage(currentPage) == null;
        }

        protected virtual async Task DoPush(Page currentPage, Page page, bool? useModalNavigation, bool animated)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (currentPage == null)
            {
                if (useModalNavigation == true && _applicationProvider.MainPage != null)
                    await _applicationProvider.MainPage.Navigation.PushModalAsync(page, animated);
                else
                {
                    _applicationProvider.MainPage = page;
                    foreach (var pending in pendingModals.Where(m => TopLevel(m.Key) == page).ToList())
                    {
                        pendingModals.Remove(pending);
                        await page.Navigation.PushModalAsync(pending.Value, false);
                    }
                }
                return;
            }
            if (UseModalNavigation(currentPage, useModalNavigation) && building > 0 && !(TopLevel(currentPage).Parent is Application))
                pendingModals.Add(new KeyValuePair<Page, Page>(currentPage, page)); // shown with the page that pushes it, as Forms' NavigationProxy does
            else if (UseModalNavigation(currentPage, useModalNavigation))
                await (_applicationProvider.MainPage ?? currentPage).Navigation.PushModalAsync(page, animated);
            else
                await (currentPage as NavigationPage ?? PageUtilities.GetParentNavigationPage(currentPage)
                       ?? throw new InvalidOperationException($"{currentPage.GetType().Name} is not in a NavigationPage; use modal navigation."))
                    .PushAsync(page, animated);
        }

        async Task DoNavigateAction(Page fromPage, string toSegment, Page toPage, INavigationParameters parameters, Func<Task> navigationAction)
        {
            var segmentParameters = UriParsingHelper.GetSegmentParameters(toSegment, parameters).WithMode(NavigationMode.New);
            if (!await PageUtilities.CanNavigateAsync(fromPage, segmentParameters))
                throw new NavigationException(NavigationException.IConfirmNavigationReturnedFalse, fromPage);

            await PageUtilities.OnInitializedAsync(toPage, segmentParameters);
            if (toPage is TabbedPage tabbedPage)
                foreach (var child in tabbedPage.Children.ToList())
                    await PageUtilities.OnInitializedAsync(child is NavigationPage np ? np.CurrentPage : child, segmentParameters);

            if (navigationAction != null)
                await navigationAction();

            OnNavigatedFrom(fromPage, segmentParameters);
            OnNavigatedTo(toPage, segmentParameters);
        }

        static void OnNavigatedFrom(Page page, INavigationParameters parameters)
        {
            PageUtilities.OnNavigatedFrom(page, parameters);
            if (page is TabbedPage tabbedPage && tabbedPage.CurrentPage != null && tabbedPage.CurrentPage.BindingContext != tabbedPage.BindingContext)
                PageUtilities.OnNavigatedFrom(PageUtilities.GetOnNavigatedToTargetFromChild(tabbedPage.CurrentPage), parameters);
        }

        static void OnNavigatedTo(Page page, INavigationParameters parameters)
        {
            PageUtilities.OnNavigatedTo(page, parameters);
            if (page is TabbedPage tabbedPage && tabbedPage.CurrentPage != null && tabbedPage.CurrentPage.BindingContext != tabbedPage.BindingContext)
                PageUtilities.OnNavigatedTo(PageUtilities.GetOnNavigatedToTargetFromChild(tabbedPage.CurrentPage), parameters);
        }

        #endregion

        #region Pages

        /// <summary>Resolves the page registered under the segment's name, wires its view model and behaviors, selects the tab asked for.</summary>
        protected virtual Page CreatePageFromSegment(string segment)
        {
            var name = UriParsingHelper.GetSegmentName(segment);
            Page page;
            try
            {
                page = _container.Resolve(typeof(object), name) as Page;
            }
            catch (Exception ex)
            {
                if (PageNavigationRegistry.GetPageType(name) == null)
                    throw new NavigationException(NavigationException.NoPageIsRegistered + $": {name}", null, ex);
                throw new NavigationException($"An error occurred while resolving the page {name}.", null, ex);
            }
            if (page == null)
                throw new NavigationException(NavigationException.NoPageIsRegistered + $": {name}", null);

            ConfigurePage(page);
            // For a TabbedPage, this stub only configures the existing children and selects the
            // one named by selectedTab. Prism.Forms also reads createTab parameters on the segment
            // and adds the pages they name as new tabs, but this stub ignores such parameters.
            if (page is TabbedPage tabbedPage)
            {
                foreach (var child in tabbedPage.Children.ToList())
                {
                    ConfigurePage(child);
                    if (child is NavigationPage navigationChild && navigationChild.CurrentPage != null)
                        ConfigurePage(navigationChild.CurrentPage);
                }
                PageBehaviorFactory.SetIsActive(tabbedPage.CurrentPage, true);
                SelectPageTab(tabbedPage, UriParsingHelper.GetSegmentParameters(segment));
            }
            return page;
        }

        void ConfigurePage(Page page)
        {
            if (ViewModelLocator.GetAutowireViewModel(page) == null)
                ViewModelLocator.SetAutowireViewModel(page, true);
            _pageBehaviorFactory?.ApplyPageBehaviors(page);
        }

        static void SelectPageTab(Page page, INavigationParameters parameters)
        {
            if (!(page is TabbedPage tabbedPage) || !parameters.TryGetValue<string>(KnownNavigationParameters.SelectedTab, out var selectedTab) ||
                string.IsNullOrWhiteSpace(selectedTab))
                return;
            var name = UriParsingHelper.GetSegmentName(selectedTab);
            var type = PageNavigationRegistry.GetPageType(name);
            var child = tabbedPage.Children.FirstOrDefault(c => Matches(c, type, name)) ??
                        tabbedPage.Children.FirstOrDefault(c => c is NavigationPage n && Matches(n.CurrentPage, type, name));
            if (child != null)
                tabbedPage.CurrentPage = child;
        }

        static bool Matches(Page page, Type type, string name) =>
            page != null && (type != null ? page.GetType() == type : page.GetType().Name == name);

        #endregion
    }

    public static partial class INavigationServiceExtensions
    {
        /// <summary>The absolute path of the service's page, e.g. "/MainNavigationPage/Navigation/HomeMainPage/JobDetailsPage".</summary>
        public static string GetNavigationUriPath(this INavigationService navigationService)
        {
            var page = ((IPageAware)navigationService).Page ?? PageUtilities.GetCurrentPage(Application.Current?.MainPage);
            var names = new Stack<string>();
            while (page != null)
            {
                if (page.Parent is TabbedPage tabbedPage)
                {
                    names.Push($"{Name(tabbedPage)}?{KnownNavigationParameters.SelectedTab}={Name(page)}");
                    page = Previous(tabbedPage);
                    continue;
                }
                names.Push(page.Parent is Application application && application.ModalStack.Contains(page) ? $"{Name(page)}?{KnownNavigationParameters.UseModalNavigation}=true" : Name(page));
                page = Previous(page);
            }
            var sb = new StringBuilder();
            while (names.Count > 0) sb.Append('/').Append(names.Pop());
            return sb.ToString();
        }

        static string Name(Page page) => PageNavigationRegistry.GetPageName(page.GetType());

        /// <summary>The page before this one in the path: the one under it in its stack, its container, or what shows under a modal page.</summary>
        static Page Previous(Page page)
        {
            switch (page.Parent)
            {
                case NavigationPage navigationPage:
                    var index = navigationPage.Pages.ToList().IndexOf(page);
                    return index > 0 ? navigationPage.Pages[index - 1] : navigationPage;
                case FlyoutPage flyoutPage:
                    return flyoutPage;
                case Application application:
                    var modals = application.ModalStack.ToList();
                    var position = modals.IndexOf(page);
                    if (position < 0) return null;
                    return PageUtilities.GetOnNavigatedToTargetFromChild(position > 0 ? modals[position - 1] : application.MainPage);
                default:
                    return null;
            }
        }
    }
}

namespace Prism.Ioc
{
    using Prism.Navigation;

    public static class NavigationRegistrationExtensions
    {
        /// <summary>Registers the page under a navigation name (its type name by default).</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry containerRegistry, string name = null) where TView : Page =>
            RegisterForNavigation(containerRegistry, typeof(TView), name ?? typeof(TView).Name);

        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry containerRegistry, string name = null) where TView : Page
        {
            ViewModelLocationProvider.Register(typeof(TView).ToString(), typeof(TViewModel));
            RegisterForNavigation(containerRegistry, typeof(TView), name ?? typeof(TView).Name);
        }

        static void RegisterForNavigation(IContainerRegistry containerRegistry, Type viewType, string name)
        {
            containerRegistry.Register(typeof(object), viewType, name);
            PageNavigationRegistry.Register(name, viewType);
        }
    }
}
