// Stands in for Xamarin.Forms.PlatformConfiguration: the Android/iOS platform-specific attached properties the XAML sets
// (android:TabbedPage.IsSwipePagingEnabled / ToolbarPlacement, ios:Page.UseSafeArea) and the On<T>() configuration entry.
using System;

namespace Xamarin.Forms
{
    /// <summary>
    /// Android and iOS page settings kept as attached bindable properties, set on an element
    /// directly or through the wrapper from On, whose Set extensions return it for chaining.
    /// </summary>
    public interface IPlatform { }
    public interface IConfigPlatform { }
    public interface IPlatformElementConfiguration<out TPlatform, out TElement> where TPlatform : IConfigPlatform where TElement : Element
    {
        TElement Element { get; }
    }

    internal sealed class PlatformElementConfiguration<TPlatform, TElement> : IPlatformElementConfiguration<TPlatform, TElement>
        where TPlatform : IConfigPlatform where TElement : Element
    {
        public PlatformElementConfiguration(TElement element) { Element = element; }
        public TElement Element { get; }
    }

    public static class PlatformConfigurationExtensions
    {
        /// <summary>
        /// Xamarin.Forms declares On&lt;T&gt;() as an instance method with one type argument; this
        /// extension takes two, so calls must name the element type as well: On&lt;Android,
        /// TabbedPage&gt;().
        /// </summary>
        public static IPlatformElementConfiguration<T, TElement> On<T, TElement>(this TElement element) where T : IConfigPlatform where TElement : Element
            => new PlatformElementConfiguration<T, TElement>(element);
    }
}

namespace Xamarin.Forms.PlatformConfiguration
{
    public sealed class Android : IConfigPlatform { }
    public sealed class iOS : IConfigPlatform { }
}

namespace Xamarin.Forms.PlatformConfiguration.AndroidSpecific
{
    using FormsElement = Xamarin.Forms.TabbedPage;

    public enum ToolbarPlacement { Default, Top, Bottom }

    public static class TabbedPage
    {
        public static readonly BindableProperty IsSwipePagingEnabledProperty = BindableProperty.CreateAttached("IsSwipePagingEnabled", typeof(bool), typeof(TabbedPage), true);
        public static readonly BindableProperty ToolbarPlacementProperty = BindableProperty.CreateAttached("ToolbarPlacement", typeof(ToolbarPlacement), typeof(TabbedPage), ToolbarPlacement.Top);
        public static bool GetIsSwipePagingEnabled(BindableObject element) => (bool)element.GetValue(IsSwipePagingEnabledProperty);
        public static void SetIsSwipePagingEnabled(BindableObject element, bool value) => element.SetValue(IsSwipePagingEnabledProperty, value);
        public static ToolbarPlacement GetToolbarPlacement(BindableObject element) => (ToolbarPlacement)element.GetValue(ToolbarPlacementProperty);
        public static void SetToolbarPlacement(BindableObject element, ToolbarPlacement value) => element.SetValue(ToolbarPlacementProperty, value);
        public static IPlatformElementConfiguration<Android, FormsElement> SetIsSwipePagingEnabled(this IPlatformElementConfiguration<Android, FormsElement> config, bool value)
        { SetIsSwipePagingEnabled(config.Element, value); return config; }
        public static IPlatformElementConfiguration<Android, FormsElement> SetToolbarPlacement(this IPlatformElementConfiguration<Android, FormsElement> config, ToolbarPlacement value)
        { SetToolbarPlacement(config.Element, value); return config; }
    }
}

namespace Xamarin.Forms.PlatformConfiguration.iOSSpecific
{
    using FormsElement = Xamarin.Forms.Page;

    public static class Page
    {
        public static readonly BindableProperty UseSafeAreaProperty = BindableProperty.CreateAttached("UseSafeArea", typeof(bool), typeof(Page), false);
        public static bool GetUseSafeArea(BindableObject element) => (bool)element.GetValue(UseSafeAreaProperty);
        public static void SetUseSafeArea(BindableObject element, bool value) => element.SetValue(UseSafeAreaProperty, value);
        public static IPlatformElementConfiguration<iOS, FormsElement> SetUseSafeArea(this IPlatformElementConfiguration<iOS, FormsElement> config, bool value)
        { SetUseSafeArea(config.Element, value); return config; }
    }
}

namespace Xamarin.Forms.Shapes
{
    /// <summary>Only so that `using Xamarin.Forms.Shapes;` binds (nothing of it is called).</summary>
    public abstract class Shape : View { }
}
