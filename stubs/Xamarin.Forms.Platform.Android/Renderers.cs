// Stands in for Xamarin.Forms.Platform.Android's renderer and effect bases (VisualElementRenderer, ViewRenderer<,>, the legacy
// ButtonRenderer and LabelRenderer, PlatformEffect, ElementChangedEventArgs): a renderer owns a native view kept in step with its
// Forms element; Renderers creates the app's exported renderer for each element the phone shows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Runtime.CompilerServices;
using Android.Runtime;
using AContext = global::Android.Content.Context;
using AView = global::Android.Views.View;
using AViewGroup = global::Android.Views.ViewGroup;
using ATextView = global::Android.Widget.TextView;
using AButton = global::Android.Widget.Button;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class FormsViewGroup : AViewGroup
    {
        public FormsViewGroup(AContext context) : base(context) { }
        protected FormsViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// The body is empty here, so nothing is measured or laid out. Xamarin.Forms'
        /// FormsViewGroup measures with the two specs and then lays itself out at the given bounds.
        /// </summary>
        public virtual void MeasureAndLayout(int widthMeasureSpec, int heightMeasureSpec, int l, int t, int r, int b) { }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }
        void SetElement(VisualElement element);
        AView View { get; }
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(AContext context) : base(context) { }
        protected VisualElementRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public TElement Element { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        public virtual AView View => this;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
            Element = (TElement)element;
            if (Element != null) Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        // Nothing is laid out here.
        public void UpdateLayout() { }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        [Obsolete("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
        protected ViewRenderer() : base(Forms.ActivityContext) { }
        protected ViewRenderer(AContext context) : base(context) { }
        protected ViewRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            RemoveAllViews();
            AddView(control);
        }
    }

    public abstract class ViewRenderer : ViewRenderer<View, AView>
    {
        protected ViewRenderer(AContext context) : base(context) { }
    }

    public class ButtonRenderer : ViewRenderer<Button, AButton>, AView.IOnAttachStateChangeListener
    {
        public ButtonRenderer(AContext context) : base(context) { }

        /// <summary>
        /// Only the text is copied to the native button here. Xamarin.Forms' legacy ButtonRenderer
        /// also applies font, text color, image and other button properties.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null) return;
            if (Control == null)
            {
                SetNativeControl(new AButton(Context));
                Control.AddOnAttachStateChangeListener(this);
            }
            Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only Text changes are followed here, so changes to other button properties leave the
            // native button as it is.
            if (e.PropertyName == Button.TextProperty.PropertyName && Control != null) Control.Text = Element.Text;
        }

        public void OnViewAttachedToWindow(AView attachedView) { }
        public void OnViewDetachedFromWindow(AView detachedView) { }
    }

    public class LabelRenderer : ViewRenderer<Label, ATextView>
    {
        public LabelRenderer(AContext context) : base(context) { }
        [Obsolete("This constructor is obsolete as of version 2.5. Please use LabelRenderer(Context) instead.")]
        public LabelRenderer() { }
        protected LabelRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null) return;
            if (Control == null) SetNativeControl(new ATextView(Context ?? Forms.ActivityContext));
            UpdateText();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Label.TextProperty.PropertyName || e.PropertyName == Label.FormattedTextProperty.PropertyName) UpdateText();
        }

        void UpdateText()
        {
            if (Control == null) return;
            // Formatted text is flattened to its spans' plain text joined together, which drops
            // the per-span styling Xamarin.Forms applies. Font, color and alignment are not set
            // here either.
            Control.Text = Element.FormattedText != null ? string.Concat(Element.FormattedText.Spans.Select(s => s.Text)) : Element.Text;
        }
    }

    public abstract class PlatformEffect : PlatformEffect<AViewGroup, AView> { }

    /// <summary>The renderers of the shown elements: the app's [ExportRenderer] for the element's type (or nearest base type).</summary>
    public static class Renderers
    {
        static readonly ConditionalWeakTable<Element, object> made = new ConditionalWeakTable<Element, object>();
        static Dictionary<Type, Type> exports;
        static readonly object none = new object();

        /// <summary>Errors renderers threw while being made (the phone shows them).</summary>
        public static readonly List<string> Errors = new List<string>();

        public static IVisualElementRenderer GetRenderer(Element element)
            => made.TryGetValue(element, out var r) ? r as IVisualElementRenderer : null;

        internal static IVisualElementRenderer Ensure(VisualElement element, AContext context)
        {
            var r = EnsureRenderer(element, context);
            AttachEffects(element, r, context);
            return r;
        }

        static IVisualElementRenderer EnsureRenderer(VisualElement element, AContext context)
        {
            if (made.TryGetValue(element, out var have)) return have as IVisualElementRenderer;
            exports ??= Scan();
            Type handler = null;
            for (var t = element.GetType(); t != null && handler == null; t = t.BaseType) exports.TryGetValue(t, out handler);
            object renderer = none;
            made.Add(element, none);
            // An element whose type and base types have no exported renderer gets null here.
            // Xamarin.Forms falls back to a default renderer instead.
            if (handler == null) return null;
            try
            {
                var withContext = handler.GetConstructor(new[] { typeof(AContext) });
                renderer = withContext != null ? withContext.Invoke(new object[] { context }) : Activator.CreateInstance(handler, true);
                made.AddOrUpdate(element, renderer);
                ((IVisualElementRenderer)renderer).SetElement(element);
                if (renderer is AView.IOnAttachStateChangeListener l) l.OnViewAttachedToWindow(((IVisualElementRenderer)renderer).View);
            }
            catch (Exception e)
            {
                // A renderer that throws while being constructed or given its element is recorded
                // in Errors and swallowed here, while Xamarin.Forms lets the exception propagate.
                var inner = e is TargetInvocationException t ? t.InnerException : e;
                lock (Errors) Errors.Add($"{handler.Name} for {element.GetType().Name}: {inner.GetType().Name}: {inner.Message}");
            }
            return renderer as IVisualElementRenderer;
        }

        static readonly ConditionalWeakTable<Element, AView> natives = new ConditionalWeakTable<Element, AView>();

        /// <summary>The native view of an element that has one (its renderer's control, or the view made for its effects).</summary>
        public static AView GetNativeView(Element element)
            => natives.TryGetValue(element, out var v) ? v : (GetRenderer(element) as IVisualElementRenderer)?.View is AViewGroup g ? g.GetChildAt(0) : null;

        // The platform effects of a shown element attach once it has its native view: the app renderer's control, or a default
        // one (an entry's EditText kept in step with the entry both ways, a label's TextView, a layout's ViewGroup).
        static void AttachEffects(VisualElement element, IVisualElementRenderer renderer, AContext context)
        {
            var effects = element.Effects.Select(e => e is RoutingEffect re ? re.Inner : e).OfType<PlatformEffect>().Where(e => !e.IsAttached).ToList();
            if (effects.Count == 0) return;
            AViewGroup container = renderer?.View as AViewGroup;
            AView control = GetNativeView(element);
            if (control == null && renderer == null)
            {
                control = Native(element, context);
                if (control == null && element is Layout) container = new AViewGroup(context);
                if (control != null) natives.AddOrUpdate(element, control);
            }
            if (control == null && container == null) return;
            foreach (var effect in effects)
            {
                effect.Container = container;
                effect.Control = control;
                try { effect.SendAttached(); }
                catch (Exception e) { lock (Errors) Errors.Add($"{effect.GetType().Name} on {element.GetType().Name}: {e.GetType().Name}: {e.Message}"); }
            }
        }

        static AView Native(VisualElement element, AContext context)
        {
            switch (element)
            {
                case InputView input:
                    {
                        var edit = new global::Android.Widget.EditText(context) { Text = input.Text };
                        edit.AfterTextChanged += (s, e) => { if (input.Text != edit.Text) input.Text = edit.Text; };
                        input.PropertyChanged += (s, e) => { if (e.PropertyName == InputView.TextProperty.PropertyName && edit.Text != (input.Text ?? "")) edit.Text = input.Text; };
                        return edit;
                    }
                case TimePicker _: return new global::Android.Widget.EditText(context);
                case Label label: return new ATextView(context) { Text = label.Text };
                case Button button: return new AButton(context) { Text = button.Text };
                default: return null;
            }
        }

        static Dictionary<Type, Type> Scan()
        {
            var map = new Dictionary<Type, Type>();
            foreach (var asm in AssemblyLoadContext.GetLoadContext(typeof(Element).Assembly).Assemblies)
            {
                object[] attrs;
                try { attrs = asm.GetCustomAttributes(typeof(ExportRendererAttribute), false); } catch { continue; }
                foreach (ExportRendererAttribute a in attrs) map[a.Handler] = a.Target;
            }
            return map;
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    // The app imports this namespace (the AppCompat renderers) without naming a type of it.
    static class NamespaceMarker { }
}
