/*
 * Replaces the Android button's background with a light-gray ripple over a solid fill of the
 * element's BackgroundColor, rounded by its CornerRadius, and rebuilds it each time
 * BackgroundColor changes.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Android.Widget.Button;
using Color = Android.Graphics.Color;

namespace LanveDor.Droid
{
    public class DefaultButtonRenderer : global::Xamarin.Forms.Platform.Android.ButtonRenderer
    {
        public DefaultButtonRenderer(global::Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only a BackgroundColor change rebuilds the ripple background here.
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
                UpdateMaterialTapEffect();
        }

        protected void UpdateMaterialTapEffect()
        {
            // We don't need this for pre-Lollipop
            if ((int) global::Android.OS.Build.VERSION.SdkInt <= 19)
                return;

            if (Control != null && Element != null)
            {
                var background = new PaintDrawable(Element.BackgroundColor.ToAndroid());
                if (Element.CornerRadius > 0)
                    background.SetCornerRadius(Context.ToPixels(Element.CornerRadius));
                // With a null mask, the ripple is clipped to the rounded fill.
                var rippleDrawable = new RippleDrawable(ColorStateList.ValueOf(global::Android.Graphics.Color.LightGray), background, null);
                Control.SetBackground(rippleDrawable);
                // Clearing the animator removes the default pressed-state elevation animation.
                Control.StateListAnimator = null;
            }
        }
    }
}
