// Stands in for Xamarin.Forms: BindableObject / BindableProperty, the property store with change notification.
// Each property keeps layered values; the effective one is: trigger setter > local (SetValue / binding) > style setter > inherited (BindingContext) > default.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource, OneTime }

    public sealed class BindableProperty
    {
        public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
        public delegate bool ValidateValueDelegate<in TPropertyType>(BindableObject bindable, TPropertyType value);
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangedDelegate<in TPropertyType>(BindableObject bindable, TPropertyType oldValue, TPropertyType newValue);
        public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangingDelegate<in TPropertyType>(BindableObject bindable, TPropertyType oldValue, TPropertyType newValue);
        public delegate object CoerceValueDelegate(BindableObject bindable, object value);
        public delegate TPropertyType CoerceValueDelegate<TPropertyType>(BindableObject bindable, TPropertyType value);
        public delegate object CreateDefaultValueDelegate(BindableObject bindable);
        public delegate TPropertyType CreateDefaultValueDelegate<in TDeclarer, TPropertyType>(TDeclarer bindable);

        public string PropertyName { get; }
        public Type ReturnType { get; }
        public Type DeclaringType { get; }
        public object DefaultValue { get; }
        public BindingMode DefaultBindingMode { get; }
        /// <summary>
        /// Always false in this stub, which has no CreateReadOnly or BindablePropertyKey. In
        /// Xamarin.Forms it is true for properties created read-only, and SetValue on such a
        /// property throws.
        /// </summary>
        public bool IsReadOnly => false;
        internal bool IsAttached;
        internal ValidateValueDelegate ValidateValue;
        internal BindingPropertyChangedDelegate PropertyChanged;
        internal BindingPropertyChangingDelegate PropertyChanging;
        internal CoerceValueDelegate CoerceValue;
        internal CreateDefaultValueDelegate DefaultValueCreator;

        /// <summary>
        /// Xamarin.Forms throws ArgumentNullException for a null name or return type, and
        /// ArgumentException when the default value does not fit the return type. This stub checks
        /// none of these, so a bad default only shows up when it is read and cast.
        /// </summary>
        BindableProperty(string name, Type returnType, Type declaringType, object defaultValue, BindingMode mode)
        {
            PropertyName = name; ReturnType = returnType; DeclaringType = declaringType;
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
                defaultValue = Activator.CreateInstance(returnType);
            DefaultValue = defaultValue;
            DefaultBindingMode = mode == BindingMode.Default ? BindingMode.OneWay : mode;
        }

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
            => new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode)
            {
                ValidateValue = validateValue, PropertyChanged = propertyChanged, PropertyChanging = propertyChanging,
                CoerceValue = coerceValue, DefaultValueCreator = defaultValueCreator
            };

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            var p = Create(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
            p.IsAttached = true;
            return p;
        }

        [Obsolete("Use the non-generic Create")]
        public static BindableProperty Create<TDeclarer, TPropertyType>(Expression<Func<TDeclarer, TPropertyType>> getter, TPropertyType defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate<TPropertyType> validateValue = null,
            BindingPropertyChangedDelegate<TPropertyType> propertyChanged = null, BindingPropertyChangingDelegate<TPropertyType> propertyChanging = null,
            CoerceValueDelegate<TPropertyType> coerceValue = null, CreateDefaultValueDelegate<TDeclarer, TPropertyType> defaultValueCreator = null)
            where TDeclarer : BindableObject
        {
            var member = getter.Body as MemberExpression ?? throw new ArgumentException("getter must be a property access");
            return Create(member.Member.Name, typeof(TPropertyType), typeof(TDeclarer), defaultValue, defaultBindingMode,
                validateValue == null ? null : (b, v) => validateValue(b, (TPropertyType)v),
                propertyChanged == null ? null : (b, o, n) => propertyChanged(b, (TPropertyType)o, (TPropertyType)n),
                propertyChanging == null ? null : (b, o, n) => propertyChanging(b, (TPropertyType)o, (TPropertyType)n),
                coerceValue == null ? null : (b, v) => coerceValue(b, (TPropertyType)v),
                defaultValueCreator == null ? null : b => defaultValueCreator((TDeclarer)b));
        }

        internal object GetDefault(BindableObject owner) => DefaultValueCreator != null ? DefaultValueCreator(owner) : DefaultValue;

        public override string ToString() => DeclaringType?.Name + "." + PropertyName;
    }

    public class PropertyChangingEventArgs : EventArgs
    {
        public PropertyChangingEventArgs(string propertyName) { PropertyName = propertyName; }
        public virtual string PropertyName { get; }
    }
    public delegate void PropertyChangingEventHandler(object sender, PropertyChangingEventArgs e);

    public abstract class BindableObject : INotifyPropertyChanged
    {
        internal sealed class Slot
        {
            public bool HasDefault, HasLocal, HasStyle, HasInherited;
            public object Default, Local, Style, Inherited;
            public List<KeyValuePair<object, object>> TriggerValues;   // (owner, value), last wins
            public BindingExpression Binding;
        }

        readonly Dictionary<BindableProperty, Slot> _slots = new Dictionary<BindableProperty, Slot>();

        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create(nameof(BindingContext), typeof(object), typeof(BindableObject), null,
            propertyChanged: (b, o, n) => b.OnBindingContextChangedInternal());

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get => GetValue(BindingContextProperty);
            set => SetValue(BindingContextProperty, value);
        }

        internal Slot GetSlot(BindableProperty p, bool create)
        {
            if (!_slots.TryGetValue(p, out var s) && create) _slots[p] = s = new Slot();
            return s;
        }

        internal IEnumerable<KeyValuePair<BindableProperty, Slot>> Slots => _slots;

        static object Effective(Slot s, BindableProperty p, BindableObject owner)
        {
            if (s != null)
            {
                if (s.TriggerValues != null && s.TriggerValues.Count > 0) return s.TriggerValues[s.TriggerValues.Count - 1].Value;
                if (s.HasLocal) return s.Local;
                if (s.HasStyle) return s.Style;
                if (s.HasInherited) return s.Inherited;
                if (s.HasDefault) return s.Default;
            }
            return null;
        }

        public object GetValue(BindableProperty property)
        {
            if (property == null) throw new ArgumentNullException(nameof(property));
            var s = GetSlot(property, false);
            if (s != null && (s.HasLocal || s.HasStyle || s.HasInherited || s.HasDefault || (s.TriggerValues?.Count ?? 0) > 0))
                return Effective(s, property, this);
            if (property.DefaultValueCreator != null)
            {
                s = GetSlot(property, true);
                s.Default = property.DefaultValueCreator(this); s.HasDefault = true;
                return s.Default;
            }
            return property.DefaultValue;
        }

        public bool IsSet(BindableProperty property)
        {
            var s = GetSlot(property, false);
            return s != null && (s.HasLocal || s.HasStyle);
        }

        public void SetValue(BindableProperty property, object value)
        {
            if (property == null) throw new ArgumentNullException(nameof(property));
            var s = GetSlot(property, false);
            var binding = s?.Binding;
            if (binding != null)
            {
                var mode = binding.Mode;
                // As Forms does: only a change of value ends a one-way binding (setting the value it already has keeps it).
                if ((mode == BindingMode.OneWay || mode == BindingMode.OneTime) && !Equals(GetValue(property), PrepareValue(property, value))) RemoveBinding(property);
            }
            SetLocal(property, value, fromBinding: false);
        }

        internal void SetLocal(BindableProperty property, object value, bool fromBinding)
        {
            value = PrepareValue(property, value);
            // As Forms does: a two-way binding takes the new value to its source before the property's changed callbacks run.
            ChangeLayer(property, s => { s.Local = value; s.HasLocal = true; },
                fromBinding ? null : () => GetSlot(property, false)?.Binding?.PushBack(this, property, GetValue(property)));
        }

        internal object PrepareValue(BindableProperty property, object value)
        {
            value = TypeConversion.ConvertTo(value, property.ReturnType);
            // Coercion runs before validation here, so the validator sees the coerced value.
            // Xamarin.Forms validates the converted value first and coerces afterwards, so a value
            // its coercer would clamp can still be rejected there.
            if (property.CoerceValue != null) value = property.CoerceValue(this, value);
            if (property.ValidateValue != null && !property.ValidateValue(this, value))
                throw new ArgumentException($"Value is an invalid value for {property.PropertyName}", nameof(value));
            return value;
        }

        internal void SetStyleValue(BindableProperty property, object value)
        {
            value = PrepareValue(property, value);
            ChangeLayer(property, s => { s.Style = value; s.HasStyle = true; });
        }

        internal void ClearStyleValue(BindableProperty property)
            => ChangeLayer(property, s => { s.Style = null; s.HasStyle = false; });

        internal void SetInherited(BindableProperty property, object value)
            => ChangeLayer(property, s => { s.Inherited = value; s.HasInherited = true; });

        internal void AddTriggerValue(BindableProperty property, object owner, object value)
        {
            value = PrepareValue(property, value);
            ChangeLayer(property, s => { (s.TriggerValues ??= new List<KeyValuePair<object, object>>()).RemoveAll(kv => kv.Key == owner); s.TriggerValues.Add(new KeyValuePair<object, object>(owner, value)); });
        }

        internal void RemoveTriggerValue(BindableProperty property, object owner)
            => ChangeLayer(property, s => s.TriggerValues?.RemoveAll(kv => kv.Key == owner));

        void ChangeLayer(BindableProperty property, Action<Slot> change, Action changed = null)
        {
            var s = GetSlot(property, true);
            var old = GetValue(property);
            var clone = new Slot { HasDefault = s.HasDefault, Default = s.Default, HasLocal = s.HasLocal, Local = s.Local, HasStyle = s.HasStyle, Style = s.Style,
                HasInherited = s.HasInherited, Inherited = s.Inherited, TriggerValues = s.TriggerValues == null ? null : new List<KeyValuePair<object, object>>(s.TriggerValues) };
            change(clone);
            var @new = clone.HasLocal || clone.HasStyle || clone.HasInherited || clone.HasDefault || (clone.TriggerValues?.Count ?? 0) > 0 ? Effective(clone, property, this) : property.DefaultValue;
            bool same = Equals(old, @new);
            if (!same)
            {
                property.PropertyChanging?.Invoke(this, old, @new);
                OnPropertyChanging(property.PropertyName);
            }
            change(s);
            changed?.Invoke();
            if (!same)
            {
                OnPropertyChanged(property.PropertyName);
                property.PropertyChanged?.Invoke(this, old, @new);
            }
        }

        public void ClearValue(BindableProperty property)
            => ChangeLayer(property, s => { s.Local = null; s.HasLocal = false; });

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (targetProperty == null) throw new ArgumentNullException(nameof(targetProperty));
            if (binding == null) throw new ArgumentNullException(nameof(binding));
            RemoveBinding(targetProperty);
            var s = GetSlot(targetProperty, true);
            var applied = new BindingExpression(binding, this, targetProperty);
            s.Binding = applied;
            applied.Apply();
        }

        public void RemoveBinding(BindableProperty property)
        {
            var s = GetSlot(property, false);
            if (s?.Binding == null) return;
            s.Binding.Detach();
            s.Binding = null;
        }

        internal BindingBase GetBinding(BindableProperty property) => GetSlot(property, false)?.Binding?.Binding;

        /// <summary>The context the bindings of this object read (for BindingContext itself: the inherited one).</summary>
        internal object InheritedContext => GetSlot(BindingContextProperty, false)?.Inherited;

        internal bool HasOwnBindingContext
        {
            get { var s = GetSlot(BindingContextProperty, false); return s != null && (s.HasLocal || s.Binding != null); }
        }

        public static void SetInheritedBindingContext(BindableObject bindable, object value)
        {
            var s = bindable.GetSlot(BindingContextProperty, true);
            if (s.HasInherited && ReferenceEquals(s.Inherited, value)) return;
            if (s.Binding != null)
            {
                s.Inherited = value; s.HasInherited = true;
                s.Binding.Apply();
                return;
            }
            bindable.SetInherited(BindingContextProperty, value);
        }

        void OnBindingContextChangedInternal()
        {
            foreach (var kv in new List<KeyValuePair<BindableProperty, Slot>>(_slots))
                if (kv.Value.Binding != null && kv.Key != BindingContextProperty) kv.Value.Binding.Apply();
            OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged() => BindingContextChanged?.Invoke(this, EventArgs.Empty);

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
            => PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));

        protected void ApplyBindings() { foreach (var kv in new List<KeyValuePair<BindableProperty, Slot>>(_slots)) kv.Value.Binding?.Apply(); }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, string stringFormat = null)
            => self.SetBinding(targetProperty, new Binding(path, mode, converter, stringFormat: stringFormat));
    }
}
