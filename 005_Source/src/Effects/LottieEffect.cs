/*
 * Copies the merge-paths flag from an attached property on the Forms element onto the native
 * Lottie animation view when the effect attaches. Any other control throws, and detaching changes
 * nothing.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Com.Airbnb.Lottie;
using AView = Android.Views.View;

namespace LanveDor.Droid.Effects
{
    public class LottieEffect : PlatformEffect
    {
        private LottieAnimationView AnimationView => Control as LottieAnimationView;

        protected override void OnAttached()
        {
            if (AnimationView is null)
            {
                throw new ArgumentException("Only use LottieEffect for AnimationView.");
            }

            // This fixes CRITICAL exceptions happening on some Android devices, particularly Huawei P20 Lite
            // See: https://github.com/airbnb/lottie-android/issues/798
            var enableMergePathsForKitKatAndAbove = LanveDor.Controls.Effects.LottieEffect.GetEnableMergePathsForKitKatAndAbove(Element);
            // The flag is read only once, at attach time. If the attached property changes later,
            // this view does not see it until the effect is attached again.
            AnimationView.EnableMergePathsForKitKatAndAbove(enableMergePathsForKitKatAndAbove);
        }

        protected override void OnDetached() {}
    }
}
