/*
 * Base class for the view models of tabs inside a tabbed page. It implements Prism's IActiveAware
 * so the host can mark which tab is showing. IsActiveChanged fires when IsActive actually changes,
 * and again on every navigation to the page while the tab is active.
 */
using LanveDor.Services.Providers;
using Prism;
using Prism.Navigation;
using System;

namespace LanveDor.ViewModels
{
    public abstract class ChildTabbedPageViewModelBase : NavigationAwareViewModelBase, IActiveAware
    {
        private bool isActive;

        public event EventHandler IsActiveChanged;

        public ChildTabbedPageViewModelBase(
           string menuPagePath,
           INavigationService navigationService, 
            IUserProvider userProvider
           ) : base(menuPagePath, navigationService, userProvider)
        {

        }

        public bool IsActive
        {
            get => isActive;
            set
            {
                if (isActive != value)
                {
                    SetProperty(ref isActive, value, OnIsActiveChanged);
                }
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // Raised before the base handling, so listeners can refresh a tab that is already
            // visible when it is navigated to again.
            if (IsActive)
            {
                OnIsActiveChanged();
            }
            base.OnNavigatedTo(parameters);
        }

        private void OnIsActiveChanged()
        {
            IsActiveChanged?.Invoke(this, EventArgs.Empty);
        }

    }
}
