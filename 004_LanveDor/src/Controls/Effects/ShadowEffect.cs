/*
 * Xamarin.Forms resolves this RoutingEffect to the platform effect registered as
 * LanveDor.ShadowEffect. The shadow's look is carried by four attached properties set on the view
 * rather than on the effect. Each has the static Get/Set pair that XAML needs to write
 * ShadowEffect.ShadowColor on an element.
 */
using Xamarin.Forms;

namespace LanveDor.Controls.Effects
{
    /// <summary>
    /// Drops a shadow under a view; its colour, opacity, blur radius and offset are attached properties of the view.
    /// </summary>
    public class ShadowEffect : RoutingEffect
    {
        /// <summary>
        /// A view that never sets the color gets black.
        /// </summary>
        public static readonly BindableProperty ShadowColorProperty =
            BindableProperty.CreateAttached("ShadowColor", typeof(Color), typeof(ShadowEffect), Color.Black);

        public static Color GetShadowColor(BindableObject view) => (Color)view.GetValue(ShadowColorProperty);

        public static void SetShadowColor(BindableObject view, Color value) => view.SetValue(ShadowColorProperty, value);

        /// <summary>
        /// Defaults to 0.5; the type is double and no range is enforced here, so values outside 0
        /// to 1 pass through.
        /// </summary>
        public static readonly BindableProperty ShadowOpacityProperty =
            BindableProperty.CreateAttached("ShadowOpacity", typeof(double), typeof(ShadowEffect), 0.5);

        public static double GetShadowOpacity(BindableObject view) => (double)view.GetValue(ShadowOpacityProperty);

        public static void SetShadowOpacity(BindableObject view, double value) => view.SetValue(ShadowOpacityProperty, value);

        /// <summary>
        /// With the defaults of zero radius and zero offset, the shadow is unblurred and sits
        /// directly behind the view.
        /// </summary>
        public static readonly BindableProperty ShadowRadiusProperty =
            BindableProperty.CreateAttached("ShadowRadius", typeof(double), typeof(ShadowEffect), 0d);

        public static double GetShadowRadius(BindableObject view) => (double)view.GetValue(ShadowRadiusProperty);

        public static void SetShadowRadius(BindableObject view, double value) => view.SetValue(ShadowRadiusProperty, value);

        /// <summary>
        /// Only a vertical offset is offered; there is no horizontal counterpart.
        /// </summary>
        public static readonly BindableProperty ShadowOffsetHeightProperty =
            BindableProperty.CreateAttached("ShadowOffsetHeight", typeof(double), typeof(ShadowEffect), 0d);

        public static double GetShadowOffsetHeight(BindableObject view) => (double)view.GetValue(ShadowOffsetHeightProperty);

        public static void SetShadowOffsetHeight(BindableObject view, double value) => view.SetValue(ShadowOffsetHeightProperty, value);

        public ShadowEffect() : base("LanveDor.ShadowEffect")
        {
        }
    }
}
