// Stand-in for DryIoc's Registrator and ContainerTools extension methods: Register, RegisterInstance, UseInstance,
// RegisterPlaceholder, Unregister, IsRegistered, WithoutCache and WithDependencies.
using System;

namespace DryIoc
{
    public static class Registrator
    {
        static Container Of(IContainer container) =>
            container as Container ?? throw new ContainerException("Only DryIoc.Container is supported.");

        public static void Register<TService, TImplementation>(this IContainer container, IReuse reuse = null, Made made = null,
            Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null)
            where TImplementation : TService =>
            Of(container).RegisterType(typeof(TService), typeof(TImplementation), reuse, made, ifAlreadyRegistered, serviceKey);

        public static void Register<TImplementation>(this IContainer container, IReuse reuse = null, Made made = null,
            Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            Of(container).RegisterType(typeof(TImplementation), typeof(TImplementation), reuse, made, ifAlreadyRegistered, serviceKey);

        public static void Register(this IContainer container, Type serviceType, Type implementationType, IReuse reuse = null,
            Made made = null, Setup setup = null, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            Of(container).RegisterType(serviceType, implementationType, reuse, made, ifAlreadyRegistered, serviceKey);

        public static void RegisterInstance<TService>(this IContainer container, TService instance,
            IfAlreadyRegistered? ifAlreadyRegistered = null, Setup setup = null, object serviceKey = null) =>
            Of(container).RegisterInstance(typeof(TService), instance, ifAlreadyRegistered, serviceKey);

        public static void RegisterInstance(this IContainer container, Type serviceType, object instance,
            IfAlreadyRegistered? ifAlreadyRegistered = null, Setup setup = null, object serviceKey = null) =>
            Of(container).RegisterInstance(serviceType, instance, ifAlreadyRegistered, serviceKey);

        /// <summary>Puts the instance in place of whatever was registered for the type.</summary>
        public static void UseInstance<TService>(this IContainer container, TService instance, object serviceKey = null) =>
            Of(container).RegisterInstance(typeof(TService), instance, IfAlreadyRegistered.Replace, serviceKey);

        public static void Unregister<TService>(this IContainer container, object serviceKey = null) =>
            Of(container).Unregister(typeof(TService), serviceKey);

        public static bool IsRegistered(this IContainer container, Type serviceType, object serviceKey = null) =>
            Of(container).IsRegistered(serviceType, serviceKey);
    }

    public static class ContainerTools
    {
        /// <summary>Registers a service that throws when resolved until a real registration replaces it.</summary>
        public static void RegisterPlaceholder<TService>(this IContainer container,
            IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null) =>
            ((Container)container).RegisterPlaceholder(typeof(TService), ifAlreadyRegistered, serviceKey);

        /// <summary>There is no resolution cache here; the same container (same registrations and singletons) serves.</summary>
        public static IContainer WithoutCache(this IContainer container) => container;

        /// <summary>A view of the container whose constructor arguments of the given types come from the selector.</summary>
        public static IContainer WithDependencies(this IContainer container, ParameterSelector dependencies) =>
            ((Container)container).WithDependencies(dependencies);
    }
}
