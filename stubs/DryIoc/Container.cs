// Stand-in for DryIoc's Container: registrations by service type and key, singleton/transient reuse, constructor
// injection (the public constructor with the most arguments it can resolve), unregistered concrete types, arrays and
// IEnumerable of all registrations, Lazy<T>/Func<T>, and parameter overrides per registration (Made) or per view
// (WithDependencies).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace DryIoc
{
    /// <summary>
    /// Declares only the rules and four Resolve overloads; DryIoc's IContainer also takes in
    /// registration, disposal and the rest of its resolver and registrator interfaces.
    /// </summary>
    public interface IContainer
    {
        Rules Rules { get; }
        object Resolve(Type serviceType);
        object Resolve(Type serviceType, object serviceKey);
        TService Resolve<TService>();
        TService Resolve<TService>(object serviceKey);
    }

    public class Container : IContainer
    {
        sealed class Registration
        {
            public object Key;
            public Type ImplementationType;
            public IReuse Reuse;
            public ParameterSelector Made;
            public bool HasInstance;
            public bool IsPlaceholder;
            public object Value;
        }

        // Shared by a container and the views made by WithoutCache/WithDependencies.
        readonly Dictionary<Type, List<Registration>> registry;
        readonly ParameterSelector dependencies;
        const int MaxCheckDepth = 6;

        public Container(Rules rules = null)
            : this(new Dictionary<Type, List<Registration>>(), rules ?? Rules.Default, null)
        {
        }

        Container(Dictionary<Type, List<Registration>> registry, Rules rules, ParameterSelector dependencies)
        {
            this.registry = registry;
            Rules = rules;
            this.dependencies = dependencies;
        }

        public Rules Rules { get; }

        internal Container WithDependencies(ParameterSelector parameters) =>
            new Container(registry, Rules, dependencies == null ? parameters : dependencies.Merge(parameters));

        #region Registration

        void Add(Type serviceType, object key, IfAlreadyRegistered? ifAlreadyRegistered, Registration registration)
        {
            registration.Key = key;
            var rule = ifAlreadyRegistered ?? Rules.DefaultIfAlreadyRegistered;
            lock (registry)
            {
                if (!registry.TryGetValue(serviceType, out var list))
                    registry[serviceType] = list = new List<Registration>();
                var existing = list.Where(r => Equals(r.Key, key)).ToList();
                if (existing.Count > 0)
                {
                    switch (rule)
                    {
                        case IfAlreadyRegistered.Keep:
                            return;
                        case IfAlreadyRegistered.Replace:
                            list.RemoveAll(existing.Contains);
                            break;
                        case IfAlreadyRegistered.Throw:
                            throw new ContainerException($"Service {serviceType} with key '{key}' is already registered.");
                        default:
                            if (key != null)
                                throw new ContainerException($"Service {serviceType} with key '{key}' is already registered.");
                            break;
                    }
                }
                list.Add(registration);
            }
        }

        internal void RegisterType(Type serviceType, Type implementationType, IReuse reuse, Made made,
            IfAlreadyRegistered? ifAlreadyRegistered, object serviceKey)
        {
            if (implementationType.IsAbstract || implementationType.IsInterface || !serviceType.IsAssignableFrom(implementationType))
                throw new ContainerException($"Cannot register {implementationType} as {serviceType}.");
            Add(serviceType, serviceKey, ifAlreadyRegistered, new Registration
            {
                ImplementationType = implementationType,
                Reuse = reuse ?? DryIoc.Reuse.Transient,
                Made = made?.Parameters
            });
        }

        internal void RegisterInstance(Type serviceType, object instance, IfAlreadyRegistered? ifAlreadyRegistered, object serviceKey) =>
            Add(serviceType, serviceKey, ifAlreadyRegistered, new Registration { HasInstance = true, Value = instance });

        internal void RegisterPlaceholder(Type serviceType, IfAlreadyRegistered? ifAlreadyRegistered, object serviceKey) =>
            Add(serviceType, serviceKey, ifAlreadyRegistered, new Registration { IsPlaceholder = true });

        /// <summary>Without a key every registration of the type goes, with its singleton.</summary>
        internal void Unregister(Type serviceType, object serviceKey)
        {
            lock (registry)
            {
                if (serviceKey == null)
                    registry.Remove(serviceType);
                else if (registry.TryGetValue(serviceType, out var list))
                    list.RemoveAll(r => Equals(r.Key, serviceKey));
            }
        }

        internal bool IsRegistered(Type serviceType, object serviceKey) => Find(serviceType, serviceKey) != null;

        Registration Find(Type serviceType, object key)
        {
            lock (registry)
            {
                if (!registry.TryGetValue(serviceType, out var list)) return null;
                return list.LastOrDefault(r => Equals(r.Key, key));
            }
        }

        Registration[] FindAll(Type serviceType)
        {
            lock (registry)
                return registry.TryGetValue(serviceType, out var list) ? list.ToArray() : Array.Empty<Registration>();
        }

        #endregion

        #region Resolution

        public object Resolve(Type serviceType) => Resolve(serviceType, null, new List<Type>());

        public object Resolve(Type serviceType, object serviceKey) => Resolve(serviceType, serviceKey, new List<Type>());

        public TService Resolve<TService>() => (TService)Resolve(typeof(TService));

        public TService Resolve<TService>(object serviceKey) => (TService)Resolve(typeof(TService), serviceKey);

        object Resolve(Type serviceType, object key, List<Type> chain)
        {
            var registration = Find(serviceType, key);
            if (registration != null)
                return Get(registration, serviceType, chain);
            if (key != null)
                throw new ContainerException($"Unable to resolve {serviceType} with key '{key}': it is not registered.");

            if (TryGetElementType(serviceType, out var elementType))
            {
                var all = FindAll(elementType);
                var array = Array.CreateInstance(elementType, all.Length);
                for (var i = 0; i < all.Length; i++)
                    array.SetValue(Get(all[i], elementType, chain), i);
                return array;
            }

            if (serviceType.IsGenericType && (serviceType.GetGenericTypeDefinition() == typeof(Lazy<>) ||
                                              serviceType.GetGenericTypeDefinition() == typeof(Func<>)))
            {
                var target = serviceType.GetGenericArguments()[0];
                var func = typeof(Container).GetMethod(nameof(MakeFunc), BindingFlags.NonPublic | BindingFlags.Instance)
                    .MakeGenericMethod(target).Invoke(this, null);
                return serviceType.GetGenericTypeDefinition() == typeof(Func<>)
                    ? func
                    : Activator.CreateInstance(serviceType, func);
            }

            // Any unregistered concrete class is built here with no rule switched on; DryIoc
            // itself throws for an unregistered type unless auto concrete type resolution is
            // enabled in its Rules.
            if (IsAutoConcrete(serviceType))
                return Create(serviceType, null, chain);

            throw new ContainerException($"Unable to resolve {serviceType}: it is not registered.");
        }

        Func<T> MakeFunc<T>() => () => (T)Resolve(typeof(T));

        object Get(Registration registration, Type serviceType, List<Type> chain)
        {
            if (registration.HasInstance)
                return registration.Value;
            if (registration.IsPlaceholder)
                throw new ContainerException($"Unable to resolve {serviceType}: only a placeholder is registered.");
            if (registration.Reuse != DryIoc.Reuse.Singleton)
                return Create(registration.ImplementationType, registration.Made, chain);
            lock (registration)
            {
                if (!registration.HasInstance)
                {
                    registration.Value = Create(registration.ImplementationType, registration.Made, chain);
                    registration.HasInstance = true;
                }
                return registration.Value;
            }
        }

        object Create(Type implementationType, ParameterSelector made, List<Type> chain)
        {
            if (chain.Contains(implementationType))
                throw new ContainerException($"Recursive dependency: {string.Join(" -> ", chain.Append(implementationType))}.");
            chain = new List<Type>(chain) { implementationType };

            // Picks, among all public constructors, the one with the most parameters that can all
            // be supplied; DryIoc by default requires exactly one public constructor and throws
            // otherwise, unless told to choose a constructor with resolvable arguments.
            var ctor = implementationType.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => CanSupply(p, made, 0)));
            if (ctor == null)
                throw new ContainerException($"Unable to resolve {implementationType}: no public constructor with resolvable arguments (" +
                    string.Join(", ", implementationType.GetConstructors().SelectMany(c => c.GetParameters()).Where(p => !CanSupply(p, made, 0)).Select(p => p.ParameterType.Name).Distinct()) + ").");

            var parameters = ctor.GetParameters();
            var args = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
            {
                var p = parameters[i];
                if (TryGetOverride(p.ParameterType, made, out var value))
                    args[i] = value(new Request(p.ParameterType, implementationType));
                else if (CanResolve(p.ParameterType, 0))
                    args[i] = Resolve(p.ParameterType, null, chain);
                else
                    args[i] = p.HasDefaultValue ? p.DefaultValue : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
            }

            try
            {
                return ctor.Invoke(args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        bool TryGetOverride(Type type, ParameterSelector made, out Func<Request, object> value)
        {
            value = null;
            return (made != null && made.TryGet(type, out value)) || (dependencies != null && dependencies.TryGet(type, out value));
        }

        bool CanSupply(ParameterInfo p, ParameterSelector made, int depth) =>
            TryGetOverride(p.ParameterType, made, out _) || CanResolve(p.ParameterType, depth) || p.IsOptional;

        bool CanResolve(Type type, int depth)
        {
            if (Find(type, null) != null || TryGetElementType(type, out _))
                return true;
            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(Lazy<>) || type.GetGenericTypeDefinition() == typeof(Func<>)))
                return CanResolve(type.GetGenericArguments()[0], depth);
            if (!IsAutoConcrete(type))
                return false;
            return depth >= MaxCheckDepth ||
                   type.GetConstructors().Any(c => c.GetParameters().All(p => CanSupply(p, null, depth + 1)));
        }

        static bool TryGetElementType(Type type, out Type elementType)
        {
            elementType = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? type.GetGenericArguments()[0]
                : null;
            return elementType != null;
        }

        static bool IsAutoConcrete(Type type) =>
            type.IsClass && !type.IsAbstract && !type.IsGenericTypeDefinition && type != typeof(string) &&
            type != typeof(object) && !typeof(Delegate).IsAssignableFrom(type);

        #endregion
    }
}
