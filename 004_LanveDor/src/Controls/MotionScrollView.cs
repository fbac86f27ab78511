using LanveDor.Views;
using Xamarin.Forms;

namespace LanveDor.Controls
{
    /// <summary>
    /// A scroll view that reports the user's drag (translation, velocity, end) to the MotionPage it sits in, so the page can move with the finger.
    /// </summary>
    public class MotionScrollView : ScrollView
    {
        /// <summary>
        /// Platform hook: the user dragged the content by translation at velocity; ended when the finger is lifted.
        /// </summary>
        public void SendMotion(Point translation, Point velocity, bool ended = false)
        {
            Element parent = Parent;
            // Climbs the parent chain to the nearest MotionPage; outside one, the motion is
            // silently dropped.
            while (parent != null && !(parent is MotionPage))
            {
                parent = parent.Parent;
            }
            (parent as MotionPage)?.OnScrolled(translation, velocity, ended);
        }
    }
}
