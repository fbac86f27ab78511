// Stand-in for Prism.Core's Prism.Ioc: the container abstraction (IContainerRegistry, IContainerProvider,
// IContainerExtension) and its generic extension methods, and Prism.IPlatformInitializer.
using System;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);
        object Resolve(Type type, string name);

        /// <summary>Resolves with the given instances for constructor parameters of their types.</summary>
        object Resolve(Type type, params (Type Type, object Instance)[] parameters);
    }

    public interface IContainerRegistry
    {
        IContainerRegistry Register(Type from, Type to);
        IContainerRegistry Register(Type from, Type to, string name);
        IContainerRegistry RegisterSingleton(Type from, Type to);
        IContainerRegistry RegisterInstance(Type type, object instance);
        bool IsRegistered(Type type);
    }

    /// <summary>
    /// Prism's IContainerExtension also declares FinalizeExtension(); this stub leaves it out.
    /// </summary>
    public interface IContainerExtension : IContainerProvider, IContainerRegistry
    {
    }

    public interface IContainerExtension<out TContainer> : IContainerExtension
    {
        TContainer Instance { get; }
    }

    public static class IContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));

        public static T Resolve<T>(this IContainerProvider provider, string name) => (T)provider.Resolve(typeof(T), name);
    }

    public static class IContainerRegistryExtensions
    {
        public static IContainerRegistry Register<T>(this IContainerRegistry registry) => registry.Register(typeof(T), typeof(T));

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.Register(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterInstance<T>(this IContainerRegistry registry, T instance) =>
            registry.RegisterInstance(typeof(T), instance);
    }
}

namespace Prism
{
    /// <summary>The platform's registrations, made after Prism's own and before the application's.</summary>
    public interface IPlatformInitializer
    {
        void RegisterTypes(Prism.Ioc.IContainerRegistry containerRegistry);
    }

    /// <summary>A view model whose tab (or region) is the active one.</summary>
    public interface IActiveAware
    {
        bool IsActive { get; set; }
        event EventHandler IsActiveChanged;
    }
}

namespace Prism.Logging
{
    /// <summary>Prism's logger; the app imports the namespace but logs with its own Log class.</summary>
    public interface ILoggerFacade
    {
    }
}

namespace Prism.AppModel
{
    /// <summary>Told by PrismApplication when the app goes to sleep and resumes (page and view model).</summary>
    public interface IApplicationLifecycleAware
    {
        void OnResume();
        void OnSleep();
    }
}
