using Xamarin.Forms;

namespace LanveDor.Controls.Effects
{
    /// <summary>
    /// Reports swipes up and down on a view to SwipeCommands' commands (the platform detects the swipe).
    /// </summary>
    public class SwipeEffect : RoutingEffect
    {
        /// <summary>
        /// The id must match the group and name of the exported platform effect.
        /// </summary>
        public SwipeEffect() : base("LanveDor.SwipeEffect")
        {
        }
    }
}
