// Stands in for Xamarin.Forms: Style, Setter, triggers (Trigger, DataTrigger, MultiTrigger with Binding/Property conditions),
// ResourceDictionary, DataTemplate / DataTemplateSelector / ControlTemplate and ContentPresenter wiring, ContentPropertyAttribute.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Xamarin.Forms
{
    /// <summary>
    /// Applies styles and triggers to bindable objects, and holds the resource and template types
    /// around them. Style.Apply walks the BasedOn or BaseResourceKey chain from root to leaf. It
    /// runs each Setter as a style value and attaches the style's triggers. A trigger hooks its
    /// conditions with Evaluate as the callback and applies its setters as trigger values while
    /// every condition holds. When one condition fails, it undoes those setters in reverse order.
    /// ResourceDictionary checks its own entries first, then its merged dictionaries with the last
    /// added searched first. TemplateUtilities moves logical children between the content and a
    /// control template's root.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [ContentProperty("Value")]
    public sealed class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// TargetName is never read in this stub, so the setter always acts on the target itself;
        /// Xamarin.Forms applies a setter that has a TargetName to the element found by that name.
        /// </summary>
        public string TargetName { get; set; }

        internal void Apply(BindableObject target, bool asTrigger, object owner)
        {
            if (Property == null) return;
            if (Value is BindingBase b) { target.SetBinding(Property, b); return; }
            if (asTrigger) target.AddTriggerValue(Property, owner, Value);
            else target.SetStyleValue(Property, Value);
        }

        internal void UnApply(BindableObject target, bool asTrigger, object owner)
        {
            if (Property == null) return;
            if (Value is BindingBase) { target.RemoveBinding(Property); return; }
            if (asTrigger) target.RemoveTriggerValue(Property, owner);
            else target.ClearStyleValue(Property);
        }
    }

    [ContentProperty("Setters")]
    public sealed class Style
    {
        public Style(Type targetType) { TargetType = targetType ?? throw new ArgumentNullException(nameof(targetType)); }
        public Type TargetType { get; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public IList<TriggerBase> Triggers { get; } = new List<TriggerBase>();
        public Style BasedOn { get; set; }
        public string BaseResourceKey { get; set; }
        public bool ApplyToDerivedTypes { get; set; }
        public bool CanCascade { get; set; }
        public IList<string> Class { get; set; }

        IEnumerable<Style> Chain(BindableObject target)
        {
            var list = new List<Style>();
            for (Style s = this; s != null && !list.Contains(s);)
            {
                list.Insert(0, s);
                s = s.BasedOn ?? (s.BaseResourceKey != null ? (target as Element)?.FindResource(s.BaseResourceKey) as Style : null);
            }
            return list;
        }

        internal void Apply(BindableObject target)
        {
            foreach (var s in Chain(target))
            {
                foreach (var setter in s.Setters) setter.Apply(target, false, s);
                if (target is VisualElement) foreach (var t in s.Triggers) t.AttachTo(target);
            }
        }

        internal void UnApply(BindableObject target)
        {
            foreach (var s in Chain(target).Reverse())
            {
                foreach (var t in s.Triggers) t.DetachFrom(target);
                foreach (var setter in s.Setters) setter.UnApply(target, false, s);
            }
        }
    }

    public abstract class Condition
    {
        internal abstract void Attach(BindableObject target, Action<BindableObject> changed);
        internal abstract void Detach(BindableObject target);
        internal abstract bool IsMet(BindableObject target);

        internal static bool Matches(object current, object expected, Type type)
        {
            if (expected == null) return current == null;
            if (expected is string s && current != null && !(current is string))
            {
                try { expected = TypeConversion.ConvertTo(s, type != null && type != typeof(object) ? type : current.GetType()); } catch { return false; }
            }
            if (current == null) return false;
            if (expected.GetType() != current.GetType())
            {
                try { expected = TypeConversion.ConvertTo(expected, current.GetType()); } catch { return false; }
            }
            return Equals(current, expected);
        }
    }

    public sealed class BindingCondition : Condition
    {
        BindableProperty _bp;
        readonly Dictionary<BindableObject, Action<BindableObject>> _targets = new Dictionary<BindableObject, Action<BindableObject>>();
        public BindingBase Binding { get; set; }
        public object Value { get; set; }

        internal override void Attach(BindableObject target, Action<BindableObject> changed)
        {
            _bp ??= BindableProperty.Create("__BindingCondition", typeof(object), typeof(BindingCondition), null,
                propertyChanged: (b, o, n) => { if (_targets.TryGetValue(b, out var cb)) cb(b); });
            _targets[target] = changed;
            if (Binding != null) target.SetBinding(_bp, Binding);
        }

        internal override void Detach(BindableObject target)
        {
            _targets.Remove(target);
            if (_bp != null) { target.RemoveBinding(_bp); target.ClearValue(_bp); }
        }

        internal override bool IsMet(BindableObject target) => _bp != null && Matches(target.GetValue(_bp), Value, null);
    }

    public sealed class PropertyCondition : Condition
    {
        readonly Dictionary<BindableObject, PropertyChangedEventHandler> _handlers = new Dictionary<BindableObject, PropertyChangedEventHandler>();
        public BindableProperty Property { get; set; }
        public object Value { get; set; }

        internal override void Attach(BindableObject target, Action<BindableObject> changed)
        {
            PropertyChangedEventHandler h = (s, e) => { if (Property != null && e.PropertyName == Property.PropertyName) changed(target); };
            _handlers[target] = h;
            target.PropertyChanged += h;
        }

        internal override void Detach(BindableObject target)
        {
            if (_handlers.TryGetValue(target, out var h)) { target.PropertyChanged -= h; _handlers.Remove(target); }
        }

        internal override bool IsMet(BindableObject target) => Property != null && Matches(target.GetValue(Property), Value, Property.ReturnType);
    }

    public abstract class TriggerBase : BindableObject
    {
        readonly HashSet<BindableObject> _applied = new HashSet<BindableObject>();
        internal TriggerBase(Type targetType) { TargetType = targetType; }
        public Type TargetType { get; }
        public bool IsSealed { get; private set; }
        /// <summary>
        /// This list stays editable after IsSealed is set in this stub; in Xamarin.Forms a
        /// trigger's setters are sealed when it attaches, and changing them afterwards throws
        /// InvalidOperationException.
        /// </summary>
        internal IList<Setter> SettersList { get; } = new List<Setter>();
        internal abstract IEnumerable<Condition> AllConditions { get; }

        internal void AttachTo(BindableObject target)
        {
            IsSealed = true;
            foreach (var c in AllConditions) c.Attach(target, Evaluate);
            Evaluate(target);
        }

        internal void DetachFrom(BindableObject target)
        {
            foreach (var c in AllConditions) c.Detach(target);
            if (_applied.Remove(target)) foreach (var s in SettersList.Reverse()) s.UnApply(target, true, s);
        }

        void Evaluate(BindableObject target)
        {
            bool met = AllConditions.All(c => c.IsMet(target));
            if (met && _applied.Add(target)) foreach (var s in SettersList) s.Apply(target, true, s);
            else if (!met && _applied.Remove(target)) foreach (var s in SettersList.Reverse()) s.UnApply(target, true, s);
        }
    }

    [ContentProperty("Setters")]
    public sealed class Trigger : TriggerBase
    {
        readonly PropertyCondition _condition = new PropertyCondition();
        public Trigger(Type targetType) : base(targetType) { }
        public BindableProperty Property { get => _condition.Property; set => _condition.Property = value; }
        public object Value { get => _condition.Value; set => _condition.Value = value; }
        public IList<Setter> Setters => SettersList;
        internal override IEnumerable<Condition> AllConditions { get { yield return _condition; } }
    }

    [ContentProperty("Setters")]
    public sealed class DataTrigger : TriggerBase
    {
        readonly BindingCondition _condition = new BindingCondition();
        public DataTrigger(Type targetType) : base(targetType) { }
        public BindingBase Binding { get => _condition.Binding; set => _condition.Binding = value; }
        public object Value { get => _condition.Value; set => _condition.Value = value; }
        public IList<Setter> Setters => SettersList;
        internal override IEnumerable<Condition> AllConditions { get { yield return _condition; } }
    }

    [ContentProperty("Setters")]
    public sealed class MultiTrigger : TriggerBase
    {
        public MultiTrigger(Type targetType) : base(targetType) { }
        public IList<Condition> Conditions { get; } = new List<Condition>();
        public IList<Setter> Setters => SettersList;
        internal override IEnumerable<Condition> AllConditions => Conditions;
    }

    public class ResourceDictionary : IDictionary<string, object>
    {
        readonly Dictionary<string, object> _inner = new Dictionary<string, object>();
        IList<ResourceDictionary> _merged;

        public IList<ResourceDictionary> MergedDictionaries => _merged ??= new List<ResourceDictionary>();

        /// <summary>
        /// A duplicate key silently overwrites the earlier value in this stub, whereas
        /// Xamarin.Forms throws ArgumentException when the key is already present.
        /// </summary>
        public void Add(string key, object value) => _inner[key] = value;
        /// <summary>An implicit style: keyed by its TargetType's full name.</summary>
        public void Add(Style style) => _inner[style.TargetType.FullName] = style;
        public void Add(ResourceDictionary mergedResourceDictionary) => MergedDictionaries.Add(mergedResourceDictionary);

        public object this[string key]
        {
            get => TryGetValue(key, out var v) ? v : throw new KeyNotFoundException($"The resource '{key}' is not present in the dictionary.");
            set => _inner[key] = value;
        }

        public bool TryGetValue(string key, out object value)
        {
            if (_inner.TryGetValue(key, out value)) return true;
            if (_merged != null) for (int i = _merged.Count - 1; i >= 0; i--) if (_merged[i].TryGetValue(key, out value)) return true;
            return false;
        }

        public bool ContainsKey(string key) => TryGetValue(key, out _);
        public bool Remove(string key) => _inner.Remove(key);
        public void Clear() => _inner.Clear();
        public int Count => _inner.Count;
        public ICollection<string> Keys => _inner.Keys;
        public ICollection<object> Values => _inner.Values;
        public bool IsReadOnly => false;
        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) => Add(item.Key, item.Value);
        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item) => ((ICollection<KeyValuePair<string, object>>)_inner).Contains(item);
        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) => ((ICollection<KeyValuePair<string, object>>)_inner).CopyTo(array, arrayIndex);
        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item) => _inner.Remove(item.Key);
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _inner.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ElementTemplate
    {
        internal ElementTemplate() { }
        internal ElementTemplate(Type type) : this(() => Activator.CreateInstance(type)) { }
        internal ElementTemplate(Func<object> loadTemplate) { LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate)); }
        public Func<object> LoadTemplate { get; set; }
        public object CreateContent()
        {
            if (LoadTemplate == null) throw new InvalidOperationException("LoadTemplate should not be null");
            if (this is DataTemplateSelector) throw new InvalidOperationException("Cannot call CreateContent directly on a DataTemplateSelector");
            return LoadTemplate();
        }
    }

    public class DataTemplate : ElementTemplate
    {
        public DataTemplate() { }
        public DataTemplate(Type type) : base(type) { }
        public DataTemplate(Func<object> loadTemplate) : base(loadTemplate) { }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var t = OnSelectTemplate(item, container);
            if (t is DataTemplateSelector) throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            return t;
        }
        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    public static class DataTemplateExtensions
    {
        public static DataTemplate SelectDataTemplate(this DataTemplate self, object item, BindableObject container)
            => self is DataTemplateSelector sel ? sel.SelectTemplate(item, container) : self;

        /// <summary>Realises one item: picks the template, creates its content and sets its BindingContext to the item.</summary>
        public static object CreateContent(this DataTemplate self, object item, BindableObject container)
        {
            var content = self.SelectDataTemplate(item, container)?.CreateContent();
            if (content is BindableObject b) b.BindingContext = item;
            return content;
        }
    }

    public class ControlTemplate : ElementTemplate
    {
        public ControlTemplate() { }
        public ControlTemplate(Type type) : base(type) { }
        public ControlTemplate(Func<object> createTemplate) : base(createTemplate) { }
    }

    internal interface IControlTemplated
    {
        ControlTemplate ControlTemplate { get; }
        Element TemplateRoot { get; set; }
        View TemplatedContent { get; }
    }

    internal static class TemplateUtilities
    {
        public static void OnContentChanged(Element owner, View oldContent, View newContent)
        {
            if (((IControlTemplated)owner).TemplateRoot != null) return;   // the ContentPresenter shows it
            owner.RemoveLogicalChild(oldContent);
            owner.AddLogicalChild(newContent);
        }

        public static void OnControlTemplateChanged(IControlTemplated owner)
        {
            var el = (Element)owner;
            if (owner.TemplateRoot != null) { el.RemoveLogicalChild(owner.TemplateRoot); owner.TemplateRoot = null; }
            else el.RemoveLogicalChild(owner.TemplatedContent);
            if (owner.ControlTemplate == null) { el.AddLogicalChild(owner.TemplatedContent); return; }
            if (owner.TemplatedContent?.Parent == el) el.RemoveLogicalChild(owner.TemplatedContent);
            var root = owner.ControlTemplate.CreateContent() as Element ?? throw new InvalidOperationException("ControlTemplate must return an Element");
            owner.TemplateRoot = root;
            el.AddLogicalChild(root);
            root.SetTemplatedParentTree(el);
        }
    }
}
