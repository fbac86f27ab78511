// Stands in for Xamarin.Forms: Binding, TemplateBinding, RelativeBindingSource, IValueConverter and the binding engine
// (dotted paths with indexers on INotifyPropertyChanged sources, modes, converters, StringFormat, Fallback/TargetNull values).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        /// <summary>
        /// In Xamarin.Forms the BindingBase setters throw InvalidOperationException once the
        /// binding has been applied; here they stay settable. A later Mode change has no effect on
        /// an applied binding, because its BindingExpression reads the mode once when it is built.
        /// </summary>
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
        internal abstract string PathText { get; }
        internal virtual IValueConverter ConverterValue => null;
        internal virtual object ConverterParameterValue => null;
        internal abstract object ResolveSource(BindableObject target, BindableProperty property);
    }

    public sealed class Binding : BindingBase
    {
        public const string SelfPath = ".";
        public Binding() { }
        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null)
        {
            // Xamarin.Forms throws for a null or blank path. This stub keeps such a path, and
            // BindingExpression.Split turns it into an empty part list, so the binding yields the
            // source itself, as with ".".
            Path = path; Mode = mode; Converter = converter; ConverterParameter = converterParameter; StringFormat = stringFormat; Source = source;
        }
        public string Path { get; set; } = SelfPath;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }
        internal override string PathText => Path;
        internal override IValueConverter ConverterValue => Converter;
        internal override object ConverterParameterValue => ConverterParameter;
        internal override object ResolveSource(BindableObject target, BindableProperty property)
        {
            if (Source is RelativeBindingSource rel)
                return rel.Mode == RelativeBindingSourceMode.Self ? target : (target as Element)?.TemplatedParent ?? TemplatedAncestor(target as Element);
            if (Source != null) return Source;
            return property == BindableObject.BindingContextProperty ? target.InheritedContext : target.BindingContext;
        }

        // Outside a control template, the templated parent is the nearest element up the tree that has a ControlTemplate.
        static Element TemplatedAncestor(Element element)
        {
            for (var e = element?.Parent; e != null; e = e.Parent)
                if (e is IControlTemplated templated && templated.ControlTemplate != null) return e;
            return null;
        }
    }

    public sealed class TemplateBinding : BindingBase
    {
        public TemplateBinding() { }
        public TemplateBinding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null)
        { Path = path; Mode = mode; Converter = converter; ConverterParameter = converterParameter; StringFormat = stringFormat; }
        public string Path { get; set; } = Binding.SelfPath;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        internal override string PathText => Path;
        internal override IValueConverter ConverterValue => Converter;
        internal override object ConverterParameterValue => ConverterParameter;
        internal override object ResolveSource(BindableObject target, BindableProperty property) => (target as Element)?.TemplatedParent;
    }

    /// <summary>
    /// Only two modes here. Xamarin.Forms also has FindAncestor and FindAncestorBindingContext,
    /// with an ancestor type and level on RelativeBindingSource.
    /// </summary>
    public enum RelativeBindingSourceMode { TemplatedParent, Self }

    public sealed class RelativeBindingSource
    {
        public RelativeBindingSource(RelativeBindingSourceMode mode) { Mode = mode; }
        public RelativeBindingSourceMode Mode { get; }
        public static RelativeBindingSource TemplatedParent { get; } = new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent);
        public static RelativeBindingSource Self { get; } = new RelativeBindingSource(RelativeBindingSourceMode.Self);
    }

    /// <summary>One binding applied to one target property: walks the path and listens to every object on it.</summary>
    internal sealed class BindingExpression
    {
        readonly BindableObject _target;
        readonly BindableProperty _property;
        readonly List<(INotifyPropertyChanged obj, PropertyChangedEventHandler h)> _subs = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        readonly string[] _parts;
        bool _applying, _detached;
        object _lastParent; string _lastPart;

        public BindingBase Binding { get; }
        public BindingMode Mode { get; }

        public BindingExpression(BindingBase binding, BindableObject target, BindableProperty property)
        {
            Binding = binding; _target = target; _property = property;
            Mode = binding.Mode == BindingMode.Default ? property.DefaultBindingMode : binding.Mode;
            _parts = Split(binding.PathText);
        }

        internal static string[] Split(string path)
        {
            var list = new List<string>();
            if (string.IsNullOrWhiteSpace(path) || path.Trim() == ".") return list.ToArray();
            foreach (var raw in path.Trim().Split('.'))
            {
                var p = raw.Trim();
                while (p.Length > 0)
                {
                    int b = p.IndexOf('[');
                    if (b < 0) { list.Add(p); break; }
                    if (b > 0) list.Add(p.Substring(0, b));
                    int e = p.IndexOf(']', b);
                    list.Add(p.Substring(b, e - b + 1));
                    p = p.Substring(e + 1);
                }
            }
            return list.ToArray();
        }

        void Unsubscribe()
        {
            foreach (var (o, h) in _subs) o.PropertyChanged -= h;
            _subs.Clear();
        }

        void Listen(object obj, string part)
        {
            if (!(obj is INotifyPropertyChanged npc) || Mode == BindingMode.OneTime) return;
            string name = part.StartsWith("[") ? "Item" : part;
            PropertyChangedEventHandler h = (s, e) =>
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name || (name == "Item" && e.PropertyName.StartsWith("Item[")) || e.PropertyName == part)
                    Apply();
            };
            npc.PropertyChanged += h;
            _subs.Add((npc, h));
        }

        public void Apply()
        {
            if (_detached || _applying) return;
            _applying = true;
            try
            {
                Unsubscribe();
                object current = Binding.ResolveSource(_target, _property);
                bool resolved = current != null || _parts.Length == 0;
                _lastParent = null; _lastPart = null;
                for (int i = 0; i < _parts.Length && current != null; i++)
                {
                    Listen(current, _parts[i]);
                    if (i == _parts.Length - 1) { _lastParent = current; _lastPart = _parts[i]; }
                    if (!TryGet(current, _parts[i], out current)) { resolved = false; break; }
                }
                if (_parts.Length > 0 && _lastParent == null) resolved = false;
                if (Mode == BindingMode.OneWayToSource) { PushBackCore(_target.GetValue(_property)); return; }
                object value;
                if (!resolved) value = Binding.FallbackValue ?? _property.GetDefault(_target);
                else value = ToTarget(current);
                _target.SetLocal(_property, value, fromBinding: true);
            }
            finally { _applying = false; }
        }

        object ToTarget(object value)
        {
            var conv = Binding.ConverterValue;
            if (conv != null) value = conv.Convert(value, _property.ReturnType, Binding.ConverterParameterValue, CultureInfo.CurrentUICulture);
            if (Binding.StringFormat != null && value != null) value = string.Format(Binding.StringFormat, value);
            if (value == null && Binding.TargetNullValue != null) value = Binding.TargetNullValue;
            try { return TypeConversion.ConvertTo(value, _property.ReturnType); }
            catch { return Binding.FallbackValue ?? _property.GetDefault(_target); }
        }

        public void PushBack(BindableObject target, BindableProperty property, object value)
        {
            if (_applying || _detached) return;
            if (Mode != BindingMode.TwoWay && Mode != BindingMode.OneWayToSource) return;
            if (Mode == BindingMode.OneWayToSource && _lastParent == null) { Apply(); return; }
            _applying = true;
            try { PushBackCore(value); } finally { _applying = false; }
        }

        void PushBackCore(object value)
        {
            if (_lastParent == null || _lastPart == null) return;
            var conv = Binding.ConverterValue;
            var type = MemberType(_lastParent, _lastPart);
            if (conv != null) value = conv.ConvertBack(value, type ?? typeof(object), Binding.ConverterParameterValue, CultureInfo.CurrentUICulture);
            TrySet(_lastParent, _lastPart, value, type);
        }

        public void Detach() { _detached = true; Unsubscribe(); }

        static PropertyInfo FindProperty(Type t, string name)
        {
            for (var c = t; c != null; c = c.BaseType)
            {
                var p = c.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0) return p;
            }
            foreach (var i in t.GetInterfaces()) { var p = i.GetProperty(name); if (p != null) return p; }
            return null;
        }

        static PropertyInfo FindIndexer(Type t, out Type argType, string key)
        {
            argType = null;
            PropertyInfo best = null;
            foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var ps = p.GetIndexParameters();
                if (ps.Length != 1) continue;
                if (ps[0].ParameterType == typeof(int) && int.TryParse(key, out _)) { argType = typeof(int); return p; }
                if (ps[0].ParameterType == typeof(string) || best == null) { best = p; argType = ps[0].ParameterType; }
            }
            return best;
        }

        internal static bool TryGet(object obj, string part, out object value)
        {
            value = null;
            if (obj == null) return false;
            try
            {
                if (part.StartsWith("["))
                {
                    var key = part.Substring(1, part.Length - 2).Trim();
                    if (obj is Array arr && int.TryParse(key, out var ai)) { if (ai >= arr.Length) return false; value = arr.GetValue(ai); return true; }
                    var ix = FindIndexer(obj.GetType(), out var at, key);
                    if (ix != null) { value = ix.GetValue(obj, new[] { TypeConversion.ConvertTo(key, at) }); return true; }
                    if (obj is IList list && int.TryParse(key, out var li)) { if (li >= list.Count) return false; value = list[li]; return true; }
                    if (obj is IDictionary dict) { value = dict[key]; return true; }
                    return false;
                }
                var p = FindProperty(obj.GetType(), part);
                if (p != null && p.CanRead) { value = p.GetValue(obj); return true; }
                var f = obj.GetType().GetField(part, BindingFlags.Public | BindingFlags.Instance);
                if (f != null) { value = f.GetValue(obj); return true; }
            }
            catch (TargetInvocationException) { }
            catch (KeyNotFoundException) { }
            catch (ArgumentOutOfRangeException) { }
            return false;
        }

        static Type MemberType(object obj, string part)
        {
            if (part.StartsWith("[")) { var ix = FindIndexer(obj.GetType(), out _, part.Substring(1, part.Length - 2)); return ix?.PropertyType; }
            return FindProperty(obj.GetType(), part)?.PropertyType ?? obj.GetType().GetField(part)?.FieldType;
        }

        static void TrySet(object obj, string part, object value, Type type)
        {
            try
            {
                value = TypeConversion.ConvertTo(value, type ?? typeof(object));
                if (part.StartsWith("["))
                {
                    var key = part.Substring(1, part.Length - 2).Trim();
                    var ix = FindIndexer(obj.GetType(), out var at, key);
                    if (ix != null && ix.CanWrite) ix.SetValue(obj, value, new[] { TypeConversion.ConvertTo(key, at) });
                    else if (obj is IList list) list[int.Parse(key)] = value;
                    return;
                }
                var p = FindProperty(obj.GetType(), part);
                if (p != null && p.CanWrite && p.SetMethod.IsPublic) { p.SetValue(obj, value); return; }
                obj.GetType().GetField(part)?.SetValue(obj, value);
            }
            catch (Exception) { }
        }
    }
}
