// Stands in for Xamarin.Forms: the element tree (Element, NavigableElement, VisualElement, View), effects, behaviors,
// gesture recognizers and AutomationProperties. Walk the tree with Element.LogicalChildren (pages, content, layout children,
// realised list items); Element.Parent goes up. No layout: Width/Height/X/Y stay -1/-1/0/0 unless Layout(Rectangle) is called.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    /// <summary>An observable list that tells its owner about every item put in or taken out.</summary>
    internal class HookedList<T> : ObservableCollection<T>
    {
        readonly Action<T> _added, _removed;
        public HookedList(Action<T> added, Action<T> removed) { _added = added; _removed = removed; }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); _added?.Invoke(item); }
        protected override void RemoveItem(int index) { var item = this[index]; base.RemoveItem(index); _removed?.Invoke(item); }
        protected override void SetItem(int index, T item) { var old = this[index]; base.SetItem(index, item); _removed?.Invoke(old); _added?.Invoke(item); }
        protected override void ClearItems() { while (Count > 0) RemoveAt(Count - 1); }
    }

    public abstract class Element : BindableObject, IElementController
    {
        public static readonly BindableProperty AutomationIdProperty = BindableProperty.Create(nameof(AutomationId), typeof(string), typeof(Element));
        public static readonly BindableProperty ClassIdProperty = BindableProperty.Create(nameof(ClassId), typeof(string), typeof(Element));

        readonly List<Element> _logicalChildren = new List<Element>();
        Element _parent;
        IList<Effect> _effects;

        public string AutomationId { get => (string)GetValue(AutomationIdProperty); set => SetValue(AutomationIdProperty, value); }
        public string ClassId { get => (string)GetValue(ClassIdProperty); set => SetValue(ClassIdProperty, value); }
        public string StyleId { get; set; }
        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>Children in the logical tree: a page's content, a layout's children, a navigation stack, realised list cells.</summary>
        public IReadOnlyList<Element> LogicalChildren => _logicalChildren;

        public Element Parent
        {
            get => _parent;
            set
            {
                if (_parent == value) return;
                OnPropertyChanging(nameof(Parent));
                _parent = value;
                if (value != null && !HasOwnBindingContext) SetInheritedBindingContext(this, value.BindingContext);
                OnParentSet();
                OnPropertyChanged(nameof(Parent));
            }
        }

        /// <summary>The element whose ControlTemplate made this one (TemplateBinding / RelativeBindingSource.TemplatedParent source).</summary>
        internal Element TemplatedParent { get; set; }

        public IList<Effect> Effects => _effects ??= new HookedList<Effect>(e => e.AttachTo(this), e => e.DetachFrom());

        public event EventHandler<ElementEventArgs> ChildAdded;
        public event EventHandler<ElementEventArgs> ChildRemoved;

        internal void AddLogicalChild(Element child)
        {
            if (child == null || _logicalChildren.Contains(child)) return;
            _logicalChildren.Add(child);
            child.Parent = this;
            OnChildAdded(child);
        }

        internal void InsertLogicalChild(int index, Element child)
        {
            if (child == null || _logicalChildren.Contains(child)) return;
            _logicalChildren.Insert(Math.Min(index, _logicalChildren.Count), child);
            child.Parent = this;
            OnChildAdded(child);
        }

        internal void RemoveLogicalChild(Element child)
        {
            if (child == null || !_logicalChildren.Remove(child)) return;
            if (child.Parent == this) child.Parent = null;
            OnChildRemoved(child);
        }

        internal void ClearLogicalChildren() { foreach (var c in _logicalChildren.ToList()) RemoveLogicalChild(c); }

        protected virtual void OnChildAdded(Element child) => ChildAdded?.Invoke(this, new ElementEventArgs(child));
        protected virtual void OnChildRemoved(Element child) => ChildRemoved?.Invoke(this, new ElementEventArgs(child));

        protected virtual void OnParentSet() { }

        protected override void OnBindingContextChanged()
        {
            foreach (var c in _logicalChildren.ToList()) SetInheritedBindingContext(c, BindingContext);
            base.OnBindingContextChanged();
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (_effects != null) foreach (var e in _effects) e.SendElementPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Finds an x:Name'd element in the nearest XAML name scope up the tree.</summary>
        public object FindByName(string name)
        {
            for (Element e = this; e != null; e = e.Parent)
                if (NameScope.GetNameScope(e) is INameScope ns && ns.FindByName(name) is object o) return o;
            return null;
        }

        /// <summary>Sets TemplatedParent on this subtree and re-reads bindings that look at it.</summary>
        internal void SetTemplatedParentTree(Element templatedParent)
        {
            TemplatedParent = templatedParent;
            ApplyBindings();
            foreach (var c in _logicalChildren.ToList()) if (c.TemplatedParent == null || c.TemplatedParent == templatedParent) c.SetTemplatedParentTree(templatedParent);
        }

        /// <summary>This element and everything below it (depth first).</summary>
        public IEnumerable<Element> Descendants()
        {
            foreach (var c in _logicalChildren.ToList())
            {
                yield return c;
                foreach (var d in c.Descendants()) yield return d;
            }
        }

        internal Application FindApplication()
        {
            for (Element e = this; e != null; e = e.Parent) if (e is Application a) return a;
            return null;
        }

        internal object FindResource(string key)
        {
            for (Element e = this; e != null; e = e.Parent)
            {
                var rd = e is VisualElement ve ? ve.ResourcesIfAny : e is Application app ? app.ResourcesIfAny : null;
                if (rd != null && rd.TryGetValue(key, out var v)) return v;
            }
            var cur = Application.Current?.ResourcesIfAny;
            if (cur != null && cur.TryGetValue(key, out var v2)) return v2;
            return null;
        }
    }

    public interface IElementController { }

    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(Element element) { Element = element; }
        public Element Element { get; }
    }

    public class NavigableElement : Element
    {
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(NavigableElement), null,
            propertyChanged: (b, o, n) => ((NavigableElement)b).OnStyleChanged((Style)o, (Style)n));

        INavigation _navigation;
        public INavigation Navigation => _navigation ??= new PageNavigation(this);
        public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }

        Style _implicitStyle;

        void OnStyleChanged(Style oldValue, Style newValue)
        {
            oldValue?.UnApply(this);
            if (newValue != null) { _implicitStyle?.UnApply(this); _implicitStyle = null; newValue.Apply(this); }
            else ApplyImplicitStyle();
        }

        /// <summary>Looks up the implicit style (key = TargetType full name) from here up to Application.Resources.</summary>
        internal void ApplyImplicitStyle()
        {
            if (Style != null) return;
            Style found = null;
            for (var t = GetType(); t != null && found == null && t != typeof(BindableObject); t = t.BaseType)
            {
                var s = FindResource(t.FullName) as Style;
                if (s != null && (t == GetType() || s.ApplyToDerivedTypes) && s.TargetType.IsAssignableFrom(GetType())) found = s;
            }
            if (found == _implicitStyle) return;
            _implicitStyle?.UnApply(this);
            _implicitStyle = found;
            found?.Apply(this);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            ApplyImplicitStyle();
            foreach (var d in Descendants()) (d as NavigableElement)?.ApplyImplicitStyle();
        }
    }

    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused) { VisualElement = visualElement; IsFocused = isFocused; }
        public bool IsFocused { get; }
        public VisualElement VisualElement { get; }
    }

    public class VisualElement : NavigableElement, IAnimatable
    {
        /// <summary>
        /// Both batch hooks do nothing in this stub. Xamarin.Forms instead counts nested BatchBegin
        /// calls and raises BatchCommitted once the outermost batch is committed.
        /// </summary>
        void IAnimatable.BatchBegin() { }
        void IAnimatable.BatchCommit() { }
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty InputTransparentProperty = BindableProperty.Create(nameof(InputTransparent), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumHeightRequestProperty = BindableProperty.Create(nameof(MinimumHeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumWidthRequestProperty = BindableProperty.Create(nameof(MinimumWidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty ScaleProperty = BindableProperty.Create(nameof(Scale), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty RotationProperty = BindableProperty.Create(nameof(Rotation), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TranslationXProperty = BindableProperty.Create(nameof(TranslationX), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create(nameof(TranslationY), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TabIndexProperty = BindableProperty.Create(nameof(TabIndex), typeof(int), typeof(VisualElement), 0);
        public static readonly BindableProperty IsFocusedProperty = BindableProperty.Create(nameof(IsFocused), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty XProperty = BindableProperty.Create(nameof(X), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty YProperty = BindableProperty.Create(nameof(Y), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(double), typeof(VisualElement), -1d);

        ResourceDictionary _resources;
        IList<TriggerBase> _triggers;
        IList<Behavior> _behaviors;

        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public bool InputTransparent { get => (bool)GetValue(InputTransparentProperty); set => SetValue(InputTransparentProperty, value); }
        public double HeightRequest { get => (double)GetValue(HeightRequestProperty); set => SetValue(HeightRequestProperty, value); }
        public double WidthRequest { get => (double)GetValue(WidthRequestProperty); set => SetValue(WidthRequestProperty, value); }
        public double MinimumHeightRequest { get => (double)GetValue(MinimumHeightRequestProperty); set => SetValue(MinimumHeightRequestProperty, value); }
        public double MinimumWidthRequest { get => (double)GetValue(MinimumWidthRequestProperty); set => SetValue(MinimumWidthRequestProperty, value); }
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }
        public double Scale { get => (double)GetValue(ScaleProperty); set => SetValue(ScaleProperty, value); }
        public double Rotation { get => (double)GetValue(RotationProperty); set => SetValue(RotationProperty, value); }
        public double TranslationX { get => (double)GetValue(TranslationXProperty); set => SetValue(TranslationXProperty, value); }
        public double TranslationY { get => (double)GetValue(TranslationYProperty); set => SetValue(TranslationYProperty, value); }
        public int TabIndex { get => (int)GetValue(TabIndexProperty); set => SetValue(TabIndexProperty, value); }
        public bool IsFocused => (bool)GetValue(IsFocusedProperty);
        public double X => (double)GetValue(XProperty);
        public double Y => (double)GetValue(YProperty);
        public double Width => (double)GetValue(WidthProperty);
        public double Height => (double)GetValue(HeightProperty);
        public Rectangle Bounds => new Rectangle(X, Y, Width, Height);

        public ResourceDictionary Resources
        {
            get => _resources ??= new ResourceDictionary();
            set { _resources = value; foreach (var d in Descendants()) (d as NavigableElement)?.ApplyImplicitStyle(); ApplyImplicitStyle(); }
        }
        internal ResourceDictionary ResourcesIfAny => _resources;

        public IList<TriggerBase> Triggers => _triggers ??= new HookedList<TriggerBase>(t => t.AttachTo(this), t => t.DetachFrom(this));
        public IList<Behavior> Behaviors => _behaviors ??= new HookedList<Behavior>(b => ((IAttachedObject)b).AttachTo(this), b => ((IAttachedObject)b).DetachFrom(this));

        public event EventHandler SizeChanged;
        public event EventHandler<FocusEventArgs> Focused;
        public event EventHandler<FocusEventArgs> Unfocused;

        /// <summary>
        /// Xamarin.Forms returns true at once if the element is already focused. Otherwise it asks
        /// the platform through a focus request, and it returns false when no platform is
        /// listening. This stub checks only IsEnabled. It then sets IsFocused itself and raises
        /// Focused, even if the element was already focused.
        /// </summary>
        public bool Focus()
        {
            if (!IsEnabled) return false;
            SetValue(IsFocusedProperty, true);
            Focused?.Invoke(this, new FocusEventArgs(this, true));
            return true;
        }

        /// <summary>
        /// Xamarin.Forms also asks the platform to drop focus here. This stub clears IsFocused
        /// directly and raises Unfocused itself, without any platform involved.
        /// </summary>
        public void Unfocus()
        {
            if (!IsFocused) return;
            SetValue(IsFocusedProperty, false);
            Unfocused?.Invoke(this, new FocusEventArgs(this, false));
        }

        /// <summary>Without a layout engine the request is the size asked for (WidthRequest/HeightRequest, else 0).</summary>
        public virtual SizeRequest Measure(double widthConstraint, double heightConstraint, MeasureFlags flags = MeasureFlags.None)
        {
            var s = new Size(WidthRequest >= 0 ? WidthRequest : 0, HeightRequest >= 0 ? HeightRequest : 0);
            return new SizeRequest(s, s);
        }

        /// <summary>Places the element; raises SizeChanged / OnSizeAllocated when the size changes.</summary>
        public void Layout(Rectangle bounds)
        {
            bool sizeChanged = bounds.Width != Width || bounds.Height != Height;
            SetValue(XProperty, bounds.X); SetValue(YProperty, bounds.Y);
            SetValue(WidthProperty, bounds.Width); SetValue(HeightProperty, bounds.Height);
            if (sizeChanged) { OnSizeAllocated(bounds.Width, bounds.Height); SizeChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected virtual void OnSizeAllocated(double width, double height) { }
    }

    [Flags] public enum MeasureFlags { None = 0, IncludeMargins = 1 }

    public class View : VisualElement, IViewController
    {
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));

        IList<IGestureRecognizer> _gestures;

        public LayoutOptions HorizontalOptions { get => (LayoutOptions)GetValue(HorizontalOptionsProperty); set => SetValue(HorizontalOptionsProperty, value); }
        public LayoutOptions VerticalOptions { get => (LayoutOptions)GetValue(VerticalOptionsProperty); set => SetValue(VerticalOptionsProperty, value); }
        public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
        public IList<IGestureRecognizer> GestureRecognizers => _gestures ??= new HookedList<IGestureRecognizer>(
            g => { if (g is Element e) { e.Parent = this; SetInheritedBindingContext(e, BindingContext); } },
            g => { if (g is Element e) e.Parent = null; });

        protected override void OnBindingContextChanged()
        {
            if (_gestures != null) foreach (var g in _gestures.OfType<Element>()) SetInheritedBindingContext(g, BindingContext);
            base.OnBindingContextChanged();
        }
    }

    public interface IViewController { }

    public interface IAttachedObject
    {
        void AttachTo(BindableObject bindable);
        void DetachFrom(BindableObject bindable);
    }

    public abstract class Behavior : BindableObject, IAttachedObject
    {
        internal Behavior(Type associatedType) { AssociatedType = associatedType; }
        protected Type AssociatedType { get; }
        void IAttachedObject.AttachTo(BindableObject bindable)
        {
            if (!AssociatedType.IsInstanceOfType(bindable)) throw new InvalidOperationException("bindable not an instance of AssociatedType");
            OnAttachedTo(bindable);
        }
        void IAttachedObject.DetachFrom(BindableObject bindable) => OnDetachingFrom(bindable);
        protected virtual void OnAttachedTo(BindableObject bindable) { }
        protected virtual void OnDetachingFrom(BindableObject bindable) { }
    }

    public abstract class Behavior<T> : Behavior where T : BindableObject
    {
        protected Behavior() : base(typeof(T)) { }
        protected override void OnAttachedTo(BindableObject bindable) { base.OnAttachedTo(bindable); OnAttachedTo((T)bindable); }
        protected virtual void OnAttachedTo(T bindable) { }
        protected override void OnDetachingFrom(BindableObject bindable) { OnDetachingFrom((T)bindable); base.OnDetachingFrom(bindable); }
        protected virtual void OnDetachingFrom(T bindable) { }
    }

    /// <summary>An effect in Element.Effects. Core only records it (Element set, ResolveId); a platform stand-in may attach platform effects.</summary>
    public abstract class Effect
    {
        internal Effect() { }
        public Element Element { get; internal set; }
        public bool IsAttached { get; private set; }
        public string ResolveId { get; internal set; }
        protected abstract void OnAttached();
        protected abstract void OnDetached();
        protected virtual void OnElementPropertyChanged(PropertyChangedEventArgs args) { }
        internal virtual void AttachTo(Element element) { Element = element; }
        internal virtual void DetachFrom() { if (IsAttached) { OnDetached(); IsAttached = false; } Element = null; }
        internal virtual void SendElementPropertyChanged(PropertyChangedEventArgs args) { if (IsAttached) OnElementPropertyChanged(args); }

        /// <summary>Platform hook: runs OnAttached (a renderer calls this once the native view exists).</summary>
        public void SendAttached() { if (IsAttached) return; OnAttached(); IsAttached = true; }
        public void SendDetached() { if (!IsAttached) return; OnDetached(); IsAttached = false; }

        static Dictionary<string, Type> _registry;
        static int _scannedAssemblies;

        /// <summary>Creates the effect exported as "ResolutionGroupName.UniqueName" in any loaded assembly, else a no-op effect.</summary>
        public static Effect Resolve(string name)
        {
            if (_registry == null || (!_registry.ContainsKey(name) && AssemblyLoadContext.GetLoadContext(typeof(Element).Assembly).Assemblies.Count() != _scannedAssemblies)) Scan();
            Effect e = _registry.TryGetValue(name, out var t) ? (Effect)Activator.CreateInstance(t, true) : new NullEffect();
            e.ResolveId = name;
            return e;
        }

        static void Scan()
        {
            var reg = new Dictionary<string, Type>();
            var all = AssemblyLoadContext.GetLoadContext(typeof(Element).Assembly).Assemblies.ToArray();
            _scannedAssemblies = all.Length;
            foreach (var asm in all)
            {
                object[] exports;
                try { exports = asm.GetCustomAttributes(typeof(ExportEffectAttribute), false); } catch { continue; }
                if (exports.Length == 0) continue;
                var group = (asm.GetCustomAttribute<ResolutionGroupNameAttribute>())?.ShortName;
                foreach (ExportEffectAttribute ex in exports) reg[(group == null ? "" : group + ".") + ex.Id] = ex.Type;
            }
            _registry = reg;
        }
    }

    internal sealed class NullEffect : Effect
    {
        protected override void OnAttached() { }
        protected override void OnDetached() { }
    }

    public class RoutingEffect : Effect
    {
        protected RoutingEffect(string effectId) { Inner = Resolve(effectId); ResolveId = effectId; }
        public Effect Inner { get; }
        protected override void OnAttached() { }
        protected override void OnDetached() { }
        internal override void AttachTo(Element element) { base.AttachTo(element); Inner.AttachTo(element); }
        internal override void DetachFrom() { Inner.DetachFrom(); base.DetachFrom(); }
        internal override void SendElementPropertyChanged(PropertyChangedEventArgs args) => Inner.SendElementPropertyChanged(args);
    }

    public abstract class PlatformEffect<TContainer, TControl> : Effect where TContainer : class where TControl : class
    {
        public TContainer Container { get; set; }
        public TControl Control { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportEffectAttribute : Attribute
    {
        public ExportEffectAttribute(Type effectType, string uniqueName) { Type = effectType; Id = uniqueName; }
        internal Type Type { get; }
        internal string Id { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResolutionGroupNameAttribute : Attribute
    {
        public ResolutionGroupNameAttribute(string name) { ShortName = name; }
        internal string ShortName { get; }
    }

    public interface IGestureRecognizer : INotifyPropertyChanged { }

    public class GestureRecognizer : Element, IGestureRecognizer { }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer));
        public static readonly BindableProperty NumberOfTapsRequiredProperty = BindableProperty.Create(nameof(NumberOfTapsRequired), typeof(int), typeof(TapGestureRecognizer), 1);

        public TapGestureRecognizer() { }
        public TapGestureRecognizer(Action<View, object> tappedCallback) { _callback = tappedCallback; }
        readonly Action<View, object> _callback;

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public int NumberOfTapsRequired { get => (int)GetValue(NumberOfTapsRequiredProperty); set => SetValue(NumberOfTapsRequiredProperty, value); }
        public event EventHandler Tapped;

        /// <summary>Platform hook: the user tapped <paramref name="sender"/>.</summary>
        public void SendTapped(View sender)
        {
            var cmd = Command;
            if (cmd != null && cmd.CanExecute(CommandParameter)) cmd.Execute(CommandParameter);
            _callback?.Invoke(sender, CommandParameter);
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter) { Parameter = parameter; }
        public object Parameter { get; }
    }

    public class AutomationProperties
    {
        public static readonly BindableProperty IsInAccessibleTreeProperty = BindableProperty.CreateAttached("IsInAccessibleTree", typeof(bool?), typeof(AutomationProperties), null);
        public static readonly BindableProperty NameProperty = BindableProperty.CreateAttached("Name", typeof(string), typeof(AutomationProperties), null);
        public static readonly BindableProperty HelpTextProperty = BindableProperty.CreateAttached("HelpText", typeof(string), typeof(AutomationProperties), null);
        public static bool? GetIsInAccessibleTree(BindableObject bindable) => (bool?)bindable.GetValue(IsInAccessibleTreeProperty);
        public static void SetIsInAccessibleTree(BindableObject bindable, bool? value) => bindable.SetValue(IsInAccessibleTreeProperty, value);
        public static string GetName(BindableObject bindable) => (string)bindable.GetValue(NameProperty);
        public static void SetName(BindableObject bindable, string value) => bindable.SetValue(NameProperty, value);
        public static string GetHelpText(BindableObject bindable) => (string)bindable.GetValue(HelpTextProperty);
        public static void SetHelpText(BindableObject bindable, string value) => bindable.SetValue(HelpTextProperty, value);
    }
}

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        object FindByName(string name);
        void RegisterName(string name, object scopedElement);
    }

    /// <summary>The x:Name table of one XAML document, attached to its root.</summary>
    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), null);
        readonly Dictionary<string, object> _names = new Dictionary<string, object>();
        public object FindByName(string name) => _names.TryGetValue(name, out var o) ? o : null;
        public void RegisterName(string name, object scopedElement) => _names[name] = scopedElement;
        public static INameScope GetNameScope(BindableObject bindable) => (INameScope)bindable.GetValue(NameScopeProperty);
        public static void SetNameScope(BindableObject bindable, INameScope value) => bindable.SetValue(NameScopeProperty, value);
    }
}
