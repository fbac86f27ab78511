using Xamarin.Forms;

namespace LanveDor.Controls.Effects
{
    /// <summary>
    /// Rounds the corners of a view by VisualEffects.RoundCornerRadius (the platform clips it).
    /// </summary>
    public class RoundCornerEffect : RoutingEffect
    {
        /// <summary>
        /// The id must match the group and name of the exported platform effect.
        /// </summary>
        public RoundCornerEffect() : base("LanveDor.RoundCornerEffect")
        {
        }
    }
}
