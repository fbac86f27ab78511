/*
 * Applies a Forms line-spacing value to the native TextView behind a Label when the effect
 * attaches. Any other element or control throws, and later changes to the value are not picked up.
 */
using System;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Droid.Effects
{
    public class LineSpacingEffect : PlatformEffect
    {
        private Label FormsLabel => Element as Label;
        private TextView NativeTextView => Control as TextView;

        protected override void OnAttached()
        {
            if (FormsLabel is null || NativeTextView is null)
            {
                throw new ArgumentException("Only use LineSpacingEffect for Labels.");
            }

            var lineSpacing = (float)VisualEffects.GetLineSpacing(Element);
            // The value is the extra spacing added to each line, with the multiplier fixed at 1,
            // so 4.0 adds four pixels to every line's normal height.
            NativeTextView.SetLineSpacing(lineSpacing, 1.0f);
        }

        protected override void OnDetached() { }
    }
}
