// Stand-in for Prism's navigation parameters: Prism.Common.ParametersBase/IParameters/UriParsingHelper and
// Prism.Navigation.NavigationParameters, INavigationParameters, NavigationMode, KnownNavigationParameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Prism.Navigation;

namespace Prism.Common
{
    /// <summary>
    /// Prism's IParameters also declares GetValues&lt;T&gt;, which gathers every value stored under
    /// one key; this stub has no such member, so when a key is added twice only its first
    /// convertible value can be read back through GetValue or TryGetValue.
    /// </summary>
    public interface IParameters : IEnumerable<KeyValuePair<string, object>>
    {
        void Add(string key, object value);
        bool ContainsKey(string key);
        int Count { get; }
        object this[string key] { get; }
        IEnumerable<string> Keys { get; }
        T GetValue<T>(string key);
        bool TryGetValue<T>(string key, out T value);
    }

    /// <summary>Ordered key/value pairs; a query string ("?a=1&amp;b=x") fills it and ToString writes it back.</summary>
    public abstract class ParametersBase : IParameters
    {
        readonly List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();

        protected ParametersBase()
        {
        }

        protected ParametersBase(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return;
            var start = query.IndexOf('?');
            foreach (var pair in query.Substring(start + 1).Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var eq = pair.IndexOf('=');
                var key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                var value = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                entries.Add(new KeyValuePair<string, object>(key, value));
            }
        }

        public object this[string key] => entries.FirstOrDefault(e => e.Key == key).Value;

        public int Count => entries.Count;

        public IEnumerable<string> Keys => entries.Select(e => e.Key);

        public void Add(string key, object value) => entries.Add(new KeyValuePair<string, object>(key, value));

        public bool ContainsKey(string key) => entries.Any(e => e.Key == key);

        public T GetValue<T>(string key)
        {
            foreach (var entry in entries)
            {
                if (entry.Key != key) continue;
                if (TryConvert(entry.Value, typeof(T), out var converted)) return (T)converted;
                throw new InvalidCastException($"Unable to convert the value of Type '{entry.Value.GetType().FullName}' to '{typeof(T).FullName}' for the key '{key}'");
            }
            return default;
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            foreach (var entry in entries)
            {
                if (entry.Key != key || !TryConvert(entry.Value, typeof(T), out var converted)) continue;
                value = (T)converted;
                return true;
            }
            value = default;
            return false;
        }

        internal static bool TryConvert(object value, Type type, out object result)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            result = type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (value == null) return true;
            if (type.IsInstanceOfType(value) || target.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                if (target.IsEnum)
                {
                    if (value is string s && Enum.TryParse(target, s, true, out var parsed))
                    {
                        result = parsed;
                        return true;
                    }
                    if (value is int i && Enum.IsDefined(target, i))
                    {
                        result = Enum.ToObject(target, i);
                        return true;
                    }
                    return false;
                }
                if (typeof(IConvertible).IsAssignableFrom(target) && value is IConvertible)
                {
                    result = Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
            }
            return false;
        }

        public override string ToString()
        {
            if (entries.Count == 0) return string.Empty;
            var sb = new StringBuilder("?");
            sb.Append(string.Join("&", entries.Select(e =>
                Uri.EscapeDataString(e.Key) + "=" + Uri.EscapeDataString(e.Value?.ToString() ?? string.Empty))));
            return sb.ToString();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Splits navigation URIs ("app:///A/B?x=1/C", "A/B") into segments, names and parameters.</summary>
    public static class UriParsingHelper
    {
        public static Queue<string> GetUriSegments(Uri uri)
        {
            var segments = new Queue<string>();
            foreach (var segment in EnsureAbsolute(uri).PathAndQuery.Split('/', StringSplitOptions.RemoveEmptyEntries))
                segments.Enqueue(Uri.UnescapeDataString(segment));
            return segments;
        }

        public static string GetSegmentName(string segment) => segment?.Split('?')[0];

        public static INavigationParameters GetSegmentParameters(string segment)
        {
            var index = segment?.IndexOf('?') ?? -1;
            return new NavigationParameters(index >= 0 ? segment.Substring(index) : string.Empty);
        }

        public static INavigationParameters GetSegmentParameters(string segment, INavigationParameters parameters)
        {
            var result = GetSegmentParameters(segment);
            if (parameters != null)
            {
                foreach (var p in parameters)
                    result.Add(p.Key, p.Value);
                if (parameters is NavigationParameters source && result is NavigationParameters target)
                    foreach (var p in source.InternalParameters)
                        target.InternalParameters[p.Key] = p.Value;
            }
            return result;
        }

        /// <summary>"/A/B" and "app:///A" are absolute (the stack is replaced), "A/B" is relative.</summary>
        public static Uri Parse(string uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            return uri.StartsWith("/", StringComparison.Ordinal)
                ? new Uri("http://localhost" + uri, UriKind.Absolute)
                : new Uri(uri, UriKind.RelativeOrAbsolute);
        }

        public static Uri EnsureAbsolute(Uri uri)
        {
            if (uri.IsAbsoluteUri) return uri;
            var text = uri.OriginalString;
            return new Uri("http://localhost" + (text.StartsWith("/", StringComparison.Ordinal) ? "" : "/") + text, UriKind.Absolute);
        }
    }
}

namespace Prism.Navigation
{
    public interface INavigationParameters : Prism.Common.IParameters
    {
    }

    public enum NavigationMode
    {
        Back,
        New,
        Forward,
        Refresh
    }

    public static class KnownNavigationParameters
    {
        public const string UseModalNavigation = "useModalNavigation";
        public const string SelectedTab = "selectedTab";
    }

    public class NavigationParameters : Prism.Common.ParametersBase, INavigationParameters
    {
        /// <summary>What Prism passes along besides the caller's parameters (the navigation mode).</summary>
        internal readonly Dictionary<string, object> InternalParameters = new Dictionary<string, object>();

        public NavigationParameters()
        {
        }

        public NavigationParameters(string query) : base(query)
        {
        }
    }

    public static class NavigationParametersExtensions
    {
        internal const string NavigationModeKey = "__NavigationMode";

        public static NavigationMode GetNavigationMode(this INavigationParameters parameters) =>
            parameters is NavigationParameters p && p.InternalParameters.TryGetValue(NavigationModeKey, out var mode)
                ? (NavigationMode)mode
                : throw new ArgumentNullException(nameof(parameters), "The navigation mode is not available.");

        internal static INavigationParameters WithMode(this INavigationParameters parameters, NavigationMode mode)
        {
            var result = parameters as NavigationParameters;
            if (result == null)
            {
                result = new NavigationParameters();
                if (parameters != null)
                    foreach (var p in parameters) result.Add(p.Key, p.Value);
            }
            result.InternalParameters[NavigationModeKey] = mode;
            return result;
        }
    }
}
