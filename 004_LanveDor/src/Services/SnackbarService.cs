/*
 * Queues snackbar requests and shows them on the current Xamarin.Forms page, moving to the next
 * one when a shown snackbar is dismissed. DisplaySnackBar adds a builder to the pending list and
 * calls DisplayPendingSnackbar, which picks the lowest Priority number not already visible. That
 * pick is shown only if it is global or its CallingPage matches the page's view model, and only if
 * it does not rank below the current one. ShowSnackbar hides any current snackbar, re-queues its
 * builder, and attaches the new view to the page layout on the main thread. Dismissal removes the
 * builder and shows the next pending one, while CleanupBeforeNavigation drops non-global entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using LanveDor.ViewModels;
using Prism.Common;
using Xamarin.Forms;

namespace LanveDor.Services
{
    public class SnackbarService : ISnackbarService
    {
        private readonly IUserProvider _userProvider;
        private readonly ISegmentAnalytics _segmentAnalytics;

        private SnackbarBuilder currentSnackbarBuilder;
        public SnackbarBuilder CurrentSnackbarBuilder => currentSnackbarBuilder;

        private Snackbar currentSnackbar;
        /// <summary>
        /// Pending builders; a global builder stays here while shown, and a replaced snackbar's
        /// builder is put back here.
        /// </summary>
        private List<SnackbarBuilder> snackbars = new List<SnackbarBuilder>();

        public SnackbarService(ISegmentAnalytics segmentAnalytics, IUserProvider userProvider)
        {
            _segmentAnalytics = segmentAnalytics;
            _userProvider = userProvider;
        }

        public void DisplaySnackBar(string message, string acceptButtonKey, Func<Task> acceptAction = null, string dismissButtonKey = null, Func<Task> dismissAction = null,
            bool trackAnalytics = false, int priority = 99, bool isGlobal = false, ModalTitle analyticsTitle = ModalTitle.None, string callingPage = null, string automationId = null, bool isAllInLine = false)
        {
            var snackbarBuilder = new SnackbarBuilder
            {
                Message = message,
                AcceptButtonKey = acceptButtonKey,
                AcceptButtonAction = acceptAction,
                DismissButtonKey = dismissButtonKey,
                DismissButtonAction = dismissAction,
                AnalyticsTitle = analyticsTitle,
                IsGlobal = isGlobal,
                Priority = priority,
                CallingPage = callingPage,
                AutomationId = automationId ?? "snackbar",
                IsAllInLine = isAllInLine
            };
            
            // Uses the builder's equality, so a request equal to one already queued or currently
            // shown is dropped.
            if (!snackbars.Contains(snackbarBuilder) && !snackbarBuilder.Equals(currentSnackbar?.Builder))
            {
                snackbars.Add(snackbarBuilder);

                DisplayPendingSnackbar();
            }
        }

        private Page Page => PageUtilities.GetCurrentPage(App.CurrentApp?.MainPage);

        /// <summary>
        /// Accepts a layout set directly as the ContentPage's content or wrapped in one
        /// ContentView; any other page shape yields null.
        /// </summary>
        private Layout<View> Content =>
            Page as ContentPage is ContentPage contentPage ? contentPage.Content as Layout<View> ??
            (contentPage.Content as ContentView)?.Content as Layout<View> : null;

        public void CleanupBeforeNavigation()
        {
            // Non-global pending requests are discarded, so they never appear on the page being
            // navigated to.
            snackbars = snackbars.Where(p => p.IsGlobal).ToList();
            
            // A global current snackbar is left in place; a non-global one is detached and both
            // fields are cleared so it no longer counts as visible.
            if (currentSnackbar != null && currentSnackbar.Builder != null && !currentSnackbar.Builder.IsGlobal)
            {
                snackbars.Remove(currentSnackbar.Builder);
                (currentSnackbar.Parent as Layout<View>)?.Children.Remove(currentSnackbar);
                currentSnackbar = null;
                currentSnackbarBuilder = null;
            }
        }
        
        public void DisplayPendingSnackbar()
        {
            var visibleSnackbars = currentSnackbarBuilder == null? Enumerable.Empty<SnackbarBuilder>() : new[] { currentSnackbarBuilder };
            
            // Example: current builder priority 1, pending priorities 1 (the current) and 20 give
            // candidate 20, and the check below then rejects it because 20 > 1.
            var pendingSnackbarBuilder = snackbars.OrderBy(p => p.Priority).Except(visibleSnackbars).FirstOrDefault();
            
            if (pendingSnackbarBuilder == null)
            {
                return;
            }

            // A non-global snackbar shows only when its CallingPage equals this view model Page
            // value.
            var pageName = (Page.BindingContext as NavigationAwareViewModelBase)?.Page;
            
            if (pendingSnackbarBuilder.IsGlobal || pendingSnackbarBuilder.CallingPage?.Equals(pageName)==true)
            {
                // Lower numbers rank higher; an equal priority replaces the current snackbar, and
                // the default is 99.
                if (currentSnackbarBuilder == null || pendingSnackbarBuilder.Priority <= currentSnackbarBuilder.Priority)
                {
                    try
                    {
                        ShowSnackbar(pendingSnackbarBuilder);
                    }
                    catch (Exception e)
                    {
                        // Failures are logged and reported as handled errors instead of reaching
                        // the caller.
                        Log.Error(e);
                        var accountId = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                        _segmentAnalytics.TrackError(accountId, pageName, null, "Error trying to show snackbar", ErrorType.HandledException);
                    }
                }
            }
        }

        public Snackbar GetCurrentSnackbar()
        {
            return currentSnackbar;
        }

        private void ShowSnackbar(SnackbarBuilder snackbarBuilder)
        {
            if (snackbarBuilder == null)
            {
                return;
            }
            if (currentSnackbar != null)
            {
                // Unhooked before hiding, so any Dismissed event the hide raises does not reach
                // OnCurrentSnackbarDismissed.
                currentSnackbar.Dismissed -= OnCurrentSnackbarDismissed;
                currentSnackbar.IsVisibleAnimated = false;

                // Re-queued so the replaced snackbar can come back after the new one is dismissed.
                if (currentSnackbar.Builder != null && !snackbars.Contains(currentSnackbar.Builder))
                {
                    snackbars.Add(currentSnackbar.Builder);
                }

                currentSnackbar = null;
            }
            
            var page = Page;
            if (page != null)
            {
                // Set before the layout check, so if the page has no usable layout the snackbar is
                // recorded as current but added nowhere.
                currentSnackbarBuilder = snackbarBuilder;
                currentSnackbar = snackbarBuilder.Build(page);
                currentSnackbar.Dismissed += OnCurrentSnackbarDismissed;
                var content = Content;
                if (content != null)
                {
                    // The closure reads the field when it runs, so a snackbar cleared in between
                    // takes the logging branch.
                    ThreadHelper.RunOnMainThread(() =>
                    {
                        if (currentSnackbar != null)
                        {
                            content.Children.Add(currentSnackbar);
                            content.RaiseChild(currentSnackbar);
                            currentSnackbar.IsVisibleAnimated = true;
                        } else
                        {
                            Log.Error(new ArgumentNullException(string.Empty, "Unable able to show snackbar since value of currentSnackbar variable is unknown"));
                            try
                            {
                                var accountId = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                                _segmentAnalytics.TrackError(accountId, page.Title, null, "Error trying to show snackbar on th", ErrorType.HandledException);
                            }catch (Exception e)
                            {
                                Log.Error(new Exception("Unable to send Segment Analytics from snackbar", e));
                            }
                        }
                    });
                    // Only non-global builders leave the queue once scheduled; global ones remain.
                    if (!snackbarBuilder.IsGlobal)
                    {
                        snackbars.Remove(snackbarBuilder);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the dismissed builder and detaches its view only if it is still the current one,
        /// then shows the next pending snackbar.
        /// </summary>
        private void OnCurrentSnackbarDismissed(object sender, EventArgs e)
        {
            if (sender is Snackbar snackbar)
            {
                snackbars.Remove(snackbar.Builder);

                if (snackbar.Builder.Equals(currentSnackbar?.Builder))
                {
                    (currentSnackbar.Parent as Layout<View>)?.Children.Remove(currentSnackbar);
                    currentSnackbarBuilder = null;
                    currentSnackbar = null;
                }

                snackbar.Dismissed -= OnCurrentSnackbarDismissed;
                
                DisplayPendingSnackbar();
            }
        }

        public bool DismissSnackbar()
        {
            if (currentSnackbar != null)
            {
                // Removing then adding leaves the dismissal handler attached once before hiding;
                // returns false when nothing is shown.
                currentSnackbar.Dismissed -= OnCurrentSnackbarDismissed;
                currentSnackbar.Dismissed += OnCurrentSnackbarDismissed;
                currentSnackbar.IsVisibleAnimated = false;
                return true;
            }

            return false;
        }
    }
}
