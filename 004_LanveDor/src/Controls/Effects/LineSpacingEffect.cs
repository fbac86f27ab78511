using Xamarin.Forms;

namespace LanveDor.Controls.Effects
{
    /// <summary>
    /// Spaces a label's lines by VisualEffects.LineSpacing (the platform sets it on the text view).
    /// </summary>
    public class LineSpacingEffect : RoutingEffect
    {
        /// <summary>
        /// The id must match the group and name the platform effect is exported under.
        /// </summary>
        public LineSpacingEffect() : base("LanveDor.LineSpacingEffect")
        {
        }
    }
}
