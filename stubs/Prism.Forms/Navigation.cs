// Stand-in for Prism.Forms' navigation contracts: INavigationService (+ extensions), INavigationResult/NavigationResult,
// and the interfaces PageNavigationService calls on pages and their view models (INavigatedAware, INavigationAware,
// IInitialize(Async), IConfirmNavigation(Async), IDestructible, IFlyoutPageOptions/IMasterDetailPageOptions).
using System;
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface INavigationResult
    {
        bool Success { get; }
        Exception Exception { get; }
    }

    public class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }
        public Exception Exception { get; set; }
    }

    public interface INavigationService
    {
        Task<INavigationResult> GoBackAsync();
        Task<INavigationResult> GoBackAsync(INavigationParameters parameters);
        Task<INavigationResult> GoBackAsync(INavigationParameters parameters, bool? useModalNavigation, bool animated);
        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters);
        Task<INavigationResult> NavigateAsync(Uri uri);
        Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters);
        Task<INavigationResult> NavigateAsync(string name);
        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters);
        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated);
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);
        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware
    {
    }

    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }

    public interface IInitializeAsync
    {
        Task InitializeAsync(INavigationParameters parameters);
    }

    public interface IConfirmNavigation
    {
        bool CanNavigate(INavigationParameters parameters);
    }

    public interface IConfirmNavigationAsync
    {
        Task<bool> CanNavigateAsync(INavigationParameters parameters);
    }

    public interface IDestructible
    {
        void Destroy();
    }

    /// <summary>On a FlyoutPage (or its view model): whether the flyout stays open after navigating.</summary>
    public interface IFlyoutPageOptions
    {
        bool IsPresentedAfterNavigation { get; }
    }

    public interface IMasterDetailPageOptions
    {
        bool IsPresentedAfterNavigation { get; }
    }

    public static partial class INavigationServiceExtensions
    {
        public static Task<INavigationResult> GoBackAsync(this INavigationService navigationService,
            INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            navigationService.GoBackAsync(parameters, useModalNavigation, animated);

        public static Task<INavigationResult> NavigateAsync(this INavigationService navigationService, string name,
            INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            navigationService.NavigateAsync(name, parameters, useModalNavigation, animated);
    }
}
