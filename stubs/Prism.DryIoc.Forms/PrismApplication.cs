// Stand-in for Prism.DryIoc.Forms: PrismApplication over the DryIoc container, DryIocContainerExtension (Prism's
// container abstraction on DryIoc) and PrismIocExtensions.GetContainer.
using System;
using System.Linq;
using DryIoc;
using Prism.Ioc;

namespace Prism.DryIoc
{
    public abstract class PrismApplication : PrismApplicationBase
    {
        protected PrismApplication(IPlatformInitializer platformInitializer = null) : base(platformInitializer)
        {
        }

        protected PrismApplication(IPlatformInitializer platformInitializer, bool setFormsDependencyResolver)
            : base(platformInitializer, setFormsDependencyResolver)
        {
        }

        protected virtual Rules CreateContainerRules() => DryIocContainerExtension.DefaultRules;

        protected override IContainerExtension CreateContainerExtension() =>
            new DryIocContainerExtension(new Container(CreateContainerRules()));
    }

    public class DryIocContainerExtension : IContainerExtension<IContainer>
    {
        /// <summary>
        /// Plain DryIoc defaults here, whereas Prism's DefaultRules add rules on top of
        /// Rules.Default, among them resolving concrete types that were never registered; in this
        /// stub such a type throws on Resolve.
        /// </summary>
        public static Rules DefaultRules => Rules.Default;

        public DryIocContainerExtension(IContainer container)
        {
            Instance = container;
            container.RegisterInstance<IContainerExtension>(this, IfAlreadyRegistered.Replace);
            container.RegisterInstance<IContainerProvider>(this, IfAlreadyRegistered.Replace);
        }

        public IContainer Instance { get; }

        public IContainerRegistry Register(Type from, Type to)
        {
            Instance.Register(from, to, ifAlreadyRegistered: IfAlreadyRegistered.Replace);
            return this;
        }

        public IContainerRegistry Register(Type from, Type to, string name)
        {
            Instance.Register(from, to, ifAlreadyRegistered: IfAlreadyRegistered.Replace, serviceKey: name);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Instance.Register(from, to, Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.Replace);
            return this;
        }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            Instance.RegisterInstance(type, instance, IfAlreadyRegistered.Replace);
            return this;
        }

        public bool IsRegistered(Type type) => Instance.IsRegistered(type);

        public object Resolve(Type type) => Instance.Resolve(type);

        public object Resolve(Type type, string name) => Instance.Resolve(type, name);

        public object Resolve(Type type, params (Type Type, object Instance)[] parameters) =>
            parameters.Length == 0
                ? Instance.Resolve(type)
                : Instance.WithDependencies(parameters.Aggregate(Parameters.Of, (selector, p) => selector.Type(p.Type, _ => p.Instance))).Resolve(type);
    }

    public static class PrismIocExtensions
    {
        public static IContainer GetContainer(this IContainerProvider containerProvider) =>
            ((IContainerExtension<IContainer>)containerProvider).Instance;

        public static IContainer GetContainer(this IContainerRegistry containerRegistry) =>
            ((IContainerExtension<IContainer>)containerRegistry).Instance;
    }
}
