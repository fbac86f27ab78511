// Stand-in for DryIoc's registration options: Reuse, Setup, Made/Parameters (constructor parameter overrides), Rules,
// IfAlreadyRegistered, Request and ContainerException.
using System;
using System.Collections.Generic;

namespace DryIoc
{
    /// <summary>
    /// Lacks DryIoc's AppendNewImplementation choice, which appends a default registration only
    /// when its implementation type is new.
    /// </summary>
    public enum IfAlreadyRegistered
    {
        AppendNotKeyed,
        Throw,
        Keep,
        Replace
    }

    public interface IReuse
    {
    }

    /// <summary>
    /// Offers only Transient and Singleton; DryIoc also has scoped reuses such as Reuse.Scoped and
    /// Reuse.ScopedTo.
    /// </summary>
    public static class Reuse
    {
        sealed class Kind : IReuse
        {
            readonly string name;
            public Kind(string name) { this.name = name; }
            public override string ToString() => name;
        }

        public static readonly IReuse Transient = new Kind("Transient");
        public static readonly IReuse Singleton = new Kind("Singleton");
    }

    /// <summary>Registration setup. Tracking of disposable transients is accepted; nothing disposes the container here.</summary>
    public sealed class Setup
    {
        public bool TrackDisposableTransient { get; private set; }

        public static Setup With(bool trackDisposableTransient = false) =>
            new Setup { TrackDisposableTransient = trackDisposableTransient };
    }

    /// <summary>What is being resolved when a parameter override is asked for its value.</summary>
    public sealed class Request
    {
        public Request(Type serviceType, Type implementationType)
        {
            ServiceType = serviceType;
            ImplementationType = implementationType;
        }

        public Type ServiceType { get; }
        public Type ImplementationType { get; }
    }

    /// <summary>A set of constructor parameter overrides by parameter type (<c>Parameters.Of.Type&lt;T&gt;(r =&gt; ...)</c>).</summary>
    public sealed class ParameterSelector
    {
        internal readonly IReadOnlyList<KeyValuePair<System.Type, Func<Request, object>>> Overrides;

        internal ParameterSelector(IReadOnlyList<KeyValuePair<System.Type, Func<Request, object>>> overrides)
        {
            Overrides = overrides;
        }

        public ParameterSelector Type<T>(Func<Request, T> getCustomValue) =>
            With(typeof(T), r => getCustomValue(r));

        public ParameterSelector Type(System.Type parameterType, Func<Request, object> getCustomValue) =>
            With(parameterType, getCustomValue);

        internal ParameterSelector With(System.Type type, Func<Request, object> value)
        {
            var list = new List<KeyValuePair<System.Type, Func<Request, object>>>(Overrides);
            list.Add(new KeyValuePair<System.Type, Func<Request, object>>(type, value));
            return new ParameterSelector(list);
        }

        internal ParameterSelector Merge(ParameterSelector other)
        {
            if (other == null || other.Overrides.Count == 0) return this;
            var list = new List<KeyValuePair<System.Type, Func<Request, object>>>(Overrides);
            list.AddRange(other.Overrides);
            return new ParameterSelector(list);
        }

        /// <summary>The last override given for exactly this parameter type wins.</summary>
        internal bool TryGet(System.Type type, out Func<Request, object> value)
        {
            for (var i = Overrides.Count - 1; i >= 0; i--)
            {
                if (Overrides[i].Key == type)
                {
                    value = Overrides[i].Value;
                    return true;
                }
            }
            value = null;
            return false;
        }
    }

    public static class Parameters
    {
        public static readonly ParameterSelector Of =
            new ParameterSelector(Array.Empty<KeyValuePair<Type, Func<Request, object>>>());
    }

    /// <summary>How a registration is made: here only its parameter overrides.</summary>
    public sealed class Made
    {
        internal ParameterSelector Parameters { get; private set; }

        public static implicit operator Made(ParameterSelector parameters) => new Made { Parameters = parameters };
    }

    /// <summary>
    /// Carries only the default duplicate-registration rule; DryIoc's Rules hold many more
    /// switches, such as auto concrete type resolution and constructor selection.
    /// </summary>
    public sealed class Rules
    {
        public static readonly Rules Default = new Rules(IfAlreadyRegistered.AppendNotKeyed);

        Rules(IfAlreadyRegistered defaultIfAlreadyRegistered)
        {
            DefaultIfAlreadyRegistered = defaultIfAlreadyRegistered;
        }

        public IfAlreadyRegistered DefaultIfAlreadyRegistered { get; }

        public Rules WithDefaultIfAlreadyRegistered(IfAlreadyRegistered rule) => new Rules(rule);
    }

    public class ContainerException : InvalidOperationException
    {
        public ContainerException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }
}
