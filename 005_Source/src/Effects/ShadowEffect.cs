/*
 * Gives the native view, or its container when there is no control, a shadow look. On API 21 and
 * above it sets an elevation from the element's offset height; older versions get a background
 * resource instead. Detaching does not undo either change.
 */
using AView = Android.Views.View;
using ASize = Android.Util.TypedValue;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.OS;
using Android.Util;

namespace LanveDor.Droid.Effects
{
    public class ShadowEffect : PlatformEffect
    {
        private AView NativeControl => Control ?? Container;

        protected override void OnAttached()
        {
            var control = NativeControl;

            if (control != null)
            {
                //If API is 21 or higher
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    var offset = (float)Controls.Effects.ShadowEffect.GetShadowOffsetHeight(Element);
                    // The offset is in density-independent units and is converted to pixels. For
                    // example, an offset of 4 on a screen with density 2 gives an elevation of 8
                    // pixels.
                    control.Elevation = ASize.ApplyDimension(ComplexUnitType.Dip, offset, control.Resources.DisplayMetrics);

                    // An opaque background gives the view an outline that the elevation shadow can
                    // follow.
                    control.SetBackgroundColor(Android.Graphics.Color.White);
                }
                else
                {
                    // Below API 21 the offset is ignored and a background resource is applied by
                    // id.
                    control.SetBackgroundResource(17301683);
                }
            }
        }

        protected override void OnDetached()
        {
            //Do nothing
        }
    }
}
