/*
 * An effect whose attach and detach steps are both empty, so applying it changes nothing on the
 * native view.
 */
using Android.Views;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Droid.Effects
{
    public class UXCamHiddenEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
        }

        protected override void OnDetached()
        { }
    }
}
