/*
 * Adds the iOS safe-area height to the top or bottom of a layout's padding or margin, and does
 * nothing on other platforms or on devices without safe areas. Each call adds to the existing
 * value, so calling it twice doubles the inset.
 */
using Xamarin.Forms;

namespace LanveDor.Extensions
{
    public static class UiExtensions
    {
        public enum Direction
        {
            Top = 0,
            Bottom
        }

        public static void ApplySafeArea(this Layout view, Direction direction, bool applyToMargin = false, bool halfValues = false)
        {
            if (!VisualDesign.IsiOS) return;
            if (!VisualDesign.HasSafeAreas) return;

            // Thickness is a struct, so this copy is edited and then written back below; without
            // that assignment the change would be lost.
            var thickness = applyToMargin ? view.Margin : view.Padding;
            var divider = halfValues ? 2 : 1;
            if (direction == Direction.Top)
            {
                thickness.Top += VisualDesign.TopSafeAreaHeight / divider;
            }
            else
            {
                thickness.Bottom += VisualDesign.BottomSafeAreaHeight / divider;
            }

            if (applyToMargin)
            {
                view.Margin = thickness;
            }
            else
            {
                view.Padding = thickness;
            }
        }
    }
}
