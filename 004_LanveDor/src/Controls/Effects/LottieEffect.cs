using Xamarin.Forms;

namespace LanveDor.Controls.Effects
{
    /// <summary>
    /// Passes Lottie options to the native animation view (merge paths, which some Android devices need switched off).
    /// </summary>
    public class LottieEffect : RoutingEffect
    {
        /// <summary>
        /// An attached flag on the animation view, off by default; the platform effect reads it.
        /// </summary>
        public static readonly BindableProperty EnableMergePathsForKitKatAndAboveProperty =
            BindableProperty.CreateAttached("EnableMergePathsForKitKatAndAbove", typeof(bool), typeof(LottieEffect), false);

        public static bool GetEnableMergePathsForKitKatAndAbove(BindableObject view) =>
            (bool)view.GetValue(EnableMergePathsForKitKatAndAboveProperty);

        public static void SetEnableMergePathsForKitKatAndAbove(BindableObject view, bool value) =>
            view.SetValue(EnableMergePathsForKitKatAndAboveProperty, value);

        /// <summary>
        /// The id must match the exported platform effect.
        /// </summary>
        public LottieEffect() : base("LanveDor.LottieEffect")
        {
        }
    }
}
