/*
 * Declares three attached properties that a view carries for a platform effect, which is looked up
 * by its effect name and reads them; the effect class itself holds no state. IsOccluded and
 * RecordGestures default to true, and UnOccludeDelay defaults to 0.
 */
using Xamarin.Forms;

namespace LanveDor.Controls.Effects
{
    /// <summary>
    /// Hides a view from the UXCam session recording while IsOccluded (it shows again UnOccludeDelay ms after), and whether touches on it are recorded.
    /// </summary>
    public class UXCamHiddenEffect : RoutingEffect
    {
        /// <summary>
        /// The properties are attached, so they are set on the hidden view itself and each view
        /// keeps its own values.
        /// </summary>
        public static readonly BindableProperty IsOccludedProperty =
            BindableProperty.CreateAttached("IsOccluded", typeof(bool), typeof(UXCamHiddenEffect), true);

        public static bool GetIsOccluded(BindableObject view) => (bool)view.GetValue(IsOccludedProperty);

        public static void SetIsOccluded(BindableObject view, bool value) => view.SetValue(IsOccludedProperty, value);

        public static readonly BindableProperty UnOccludeDelayProperty =
            BindableProperty.CreateAttached("UnOccludeDelay", typeof(int), typeof(UXCamHiddenEffect), 0);

        public static int GetUnOccludeDelay(BindableObject view) => (int)view.GetValue(UnOccludeDelayProperty);

        public static void SetUnOccludeDelay(BindableObject view, int value) => view.SetValue(UnOccludeDelayProperty, value);

        public static readonly BindableProperty RecordGesturesProperty =
            BindableProperty.CreateAttached("RecordGestures", typeof(bool), typeof(UXCamHiddenEffect), true);

        public static bool GetRecordGestures(BindableObject view) => (bool)view.GetValue(RecordGesturesProperty);

        public static void SetRecordGestures(BindableObject view, bool value) => view.SetValue(RecordGesturesProperty, value);

        /// <summary>
        /// The name passed to the base must match the name the platform effect is exported under,
        /// or no platform effect is attached.
        /// </summary>
        public UXCamHiddenEffect() : base("LanveDor.UXCamHiddenEffect")
        {
        }
    }
}
