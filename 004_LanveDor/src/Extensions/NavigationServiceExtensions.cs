/*
 * Extension methods over Prism's INavigationService for Xamarin.Forms. SafeNavigateAsync runs on
 * the main thread. It first lets the view model behind a MasterDetailPage veto the move through
 * CanNavigateFromMasterPage, then navigates through Retry.Async. RemoveViewAsync removes the most
 * recent page of a registered type from the modal stack or the navigation stack.
 * CreateNavigationService and the stack access both cast the service to IPageAware, and both
 * depend on its Page being set.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DryIoc;
using LanveDor.Services;
using LanveDor.Utils;
using Prism.Common;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor.Extensions
{
    public static class NavigationServiceExtensions
    {
        public static INavigationService CreateNavigationService(this IContainerExtension containerExtension, Page page)
        {
            // The service is resolved by the name "PageNavigationService", and the IPageAware cast
            // throws InvalidCastException if that service does not implement the interface.
            var service = containerExtension.Resolve<INavigationService>("PageNavigationService");
            ((IPageAware) service).Page = page;
            return service;
        }

        public static ISecureNavigationService GetSecureServices(this INavigationService navigationService)
        {
            return navigationService as ISecureNavigationService;
        }

        public static Task SafeNavigateAsync(this INavigationService navigationService,
            string page, INavigationParameters parameters = null, bool? useModalNavigation = null,
            bool animated = true, int maxRetryAttempts = 3, bool waitForAppReadiness = true)
        {
            // One non-null parameter set is shared by the veto check and by every retry.
            if (parameters == null)
            {
                parameters = new NavigationParameters();
            }

            // A wrapper around navigation code to retry navigation on errors.
            async Task NavigateAsync() => await navigationService.NavigateAsync(page, parameters, useModalNavigation, animated);

            return ThreadHelper.RunOnMainThread(async () =>
            {
                try
                {
                    var canNavigate = await CanNavigateFromMasterPage(navigationService, parameters);
                    // A veto returns without navigating or throwing; otherwise navigation goes
                    // through Retry.Async with maxRetryAttempts, which defaults to 3.
                    if (!canNavigate) return;

                    await Retry.Async(NavigateAsync, maxRetryAttempts);
                }
                catch (Exception ex)
                {
                    // Any exception from the check or from the retries is rewrapped with the
                    // attempt count and the message, and the original is kept as InnerException.
                    throw new Exception($"Stopped retrying after {maxRetryAttempts} attempts for error: {ex.Message}", ex);
                }

            });
        }

        /// <summary>
        /// Returns false only when the service's page is a MasterDetailPage, the app's current page
        /// has an IConfirmNavigationAsync binding context, and the consulted view model refuses; in
        /// every other case it returns true.
        /// </summary>
        private static async Task<bool> CanNavigateFromMasterPage(INavigationService navigationService, INavigationParameters parameters)
        {
            // If master page is being used, we need to give it a chance to prevent the navigation from occurring
            var app = Application.Current;
            if (app?.MainPage != null)
            {
                var page = (navigationService as IPageAware)?.Page;
                var viewModel = PageUtilities.GetCurrentPage(app?.MainPage)?.BindingContext;

                if (page is MasterDetailPage masterPage && viewModel is IConfirmNavigationAsync currentViewModelWithMenu)
                {
                    bool canNavigateFromMasterPage = true;

                    // Typically the Master Page has a NavigationPage as the Detail.  If this is the case, use that 
                    // because the nav page delegates it's methods to the current page.
                    if (masterPage.Detail is NavigationPage navPage && navPage.CurrentPage?.BindingContext is IConfirmNavigationAsync currentViewModelInNavPage)
                    {
                        canNavigateFromMasterPage = await currentViewModelInNavPage.CanNavigateAsync(parameters);
                    }
                    else
                    {
                        canNavigateFromMasterPage = await currentViewModelWithMenu.CanNavigateAsync(parameters);
                    }

                    if (!canNavigateFromMasterPage)
                    {
                        // On a veto the flyout is closed before false is reported.
                        masterPage.IsPresented = false;
                        return false;
                    }
                }
            }

            return true;
        }

        // Code copied from https://github.com/PrismLibrary/Prism/blob/00546eef13199b508a3aede2b5aac9f47081505d/Source/Prism.Forms/Navigation/PageNavigationService.cs#L144
        public static async Task RemoveViewAsync(this INavigationService navigationService, string name)
        {
            // The modal stack is searched before the navigation stack, and in each the last page
            // of the registered type wins.
            var formsNavigationService = GetFormsNavigationService(navigationService);
            var pageType = PageNavigationRegistry.GetPageType(name);

            var view = formsNavigationService.ModalStack.LastOrDefault(p => p.GetType() == pageType);
            if (view == null)
            {
                view = formsNavigationService.NavigationStack.LastOrDefault(p => p.GetType() == pageType);
            }

            if (view != null)
            {
                // Only a match on top of the modal stack is popped; any other match goes through
                // RemovePage.
                if (formsNavigationService.ModalStack.LastOrDefault() == view)
                    await formsNavigationService.PopModalAsync();
                else
                    formsNavigationService.RemovePage(view);
                // The page receives OnNavigatedFrom with empty parameters before it is destroyed.
                PageUtilities.OnNavigatedFrom(view, new NavigationParameters());
                PageUtilities.DestroyPage(view);
            }
        }

        private static INavigation GetFormsNavigationService(INavigationService navigationService)
        {
            // A null Page makes this throw NullReferenceException.
            return ((IPageAware)navigationService).Page.Navigation;
        }
    }
}
