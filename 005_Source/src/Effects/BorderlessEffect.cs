/*
 * Android side of a Forms effect that makes the native EditText background transparent. Attaching
 * it to any control that is not an EditText throws at once, and detaching leaves the transparent
 * background in place.
 */
using System;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Droid.Effects
{
    public class BorderlessEffect : PlatformEffect
    {
        private EditText NativeView =>
            Control as EditText;

        protected override void OnAttached()
        {
            if (NativeView is null)
            {
                throw new ArgumentException(
                    $"{nameof(BorderlessEffect)} should only be attached to Entry or TimePicker");
            }

            NativeView.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }

        protected override void OnDetached()
        {
            //Do nothing
        }
    }
}
