// Stand-in for Prism.Forms' PrismApplicationBase: the Application that builds the container and starts the app.
// Start order (all inside the constructor, as in Prism): ConfigureViewModelLocator, CreateContainerExtension,
// RegisterRequiredTypes, PlatformInitializer.RegisterTypes, RegisterTypes, (Forms DependencyResolver), the app-level
// NavigationService, OnInitialized. A host then sends the Xamarin.Forms start (Application.SendStart -> OnStart).
using System;
using Prism.AppModel;
using Prism.Behaviors;
using Prism.Common;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Prism
{
    public abstract class PrismApplicationBase : Application
    {
        public const string NavigationServiceName = "PageNavigationService";

        readonly bool setFormsDependencyResolver;
        IContainerExtension containerExtension;

        protected PrismApplicationBase(IPlatformInitializer platformInitializer = null) : this(platformInitializer, false)
        {
        }

        protected PrismApplicationBase(IPlatformInitializer platformInitializer, bool setFormsDependencyResolver)
        {
            PlatformInitializer = platformInitializer;
            this.setFormsDependencyResolver = setFormsDependencyResolver;
            ConfigureViewModelLocator();
            Initialize();
            OnInitialized();
        }

        public new static PrismApplicationBase Current => Application.Current as PrismApplicationBase;

        public IContainerProvider Container => containerExtension;

        protected INavigationService NavigationService { get; set; }

        protected IPlatformInitializer PlatformInitializer { get; }

        /// <summary>
        /// Prism also configures a module catalog and initializes its modules after RegisterTypes;
        /// nothing of that happens here, so a module-based registration never reaches this
        /// container.
        /// </summary>
        protected virtual void Initialize()
        {
            containerExtension = CreateContainerExtension();
            RegisterRequiredTypes(containerExtension);
            PlatformInitializer?.RegisterTypes(containerExtension);
            RegisterTypes(containerExtension);
            if (setFormsDependencyResolver)
                SetDependencyResolver(containerExtension);
            NavigationService = containerExtension.Resolve<INavigationService>(NavigationServiceName);
            // A modal page closed by the back key (not by a navigation service) is told it was left.
            ModalPopped += (s, e) =>
            {
                if (!PageNavigationService.IsNavigating)
                    PageUtilities.HandleSystemGoBack(e.Modal, PageUtilities.GetCurrentPage(MainPage));
            };
        }

        /// <summary>View models are resolved from the container with a navigation service of their own page.</summary>
        protected virtual void ConfigureViewModelLocator()
        {
            ViewModelLocationProvider.SetDefaultViewModelFactory((view, type) =>
                view is Page page
                    ? Container.Resolve(type, (typeof(INavigationService), CreateNavigationService(page)))
                    : Container.Resolve(type));
        }

        protected INavigationService CreateNavigationService(Page page)
        {
            var navigationService = Container.Resolve<INavigationService>(NavigationServiceName);
            ((IPageAware)navigationService).Page = page;
            return navigationService;
        }

        /// <summary>DependencyService.Resolve asks the container first for what is registered there.</summary>
        protected virtual void SetDependencyResolver(IContainerExtension container) =>
            DependencyService.SetResolver((type, args) => container.IsRegistered(type) ? container.Resolve(type) : null);

        protected abstract IContainerExtension CreateContainerExtension();

        /// <summary>
        /// Prism registers more services here, among them an application store, a dependency
        /// service, a device service, a dialog service and the module catalog, manager and
        /// initializer; in this stub only the services below resolve unless RegisterTypes adds the
        /// rest.
        /// </summary>
        protected virtual void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IApplicationProvider, ApplicationProvider>();
            containerRegistry.RegisterSingleton<IEventAggregator, EventAggregator>();
            containerRegistry.RegisterSingleton<IPageDialogService, PageDialogService>();
            containerRegistry.RegisterSingleton<IPageBehaviorFactory, PageBehaviorFactory>();
            containerRegistry.Register(typeof(INavigationService), typeof(PageNavigationService));
            containerRegistry.Register(typeof(INavigationService), typeof(PageNavigationService), NavigationServiceName);
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();

        protected override void OnSleep()
        {
            if (MainPage != null)
                PageUtilities.InvokeViewAndViewModelAction<IApplicationLifecycleAware>(PageUtilities.GetCurrentPage(MainPage), a => a.OnSleep());
        }

        protected override void OnResume()
        {
            if (MainPage != null)
                PageUtilities.InvokeViewAndViewModelAction<IApplicationLifecycleAware>(PageUtilities.GetCurrentPage(MainPage), a => a.OnResume());
        }
    }
}
