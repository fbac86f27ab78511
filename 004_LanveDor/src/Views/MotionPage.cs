/*
 * Page base type with an overridable scroll callback that does nothing by default.
 */
using Xamarin.Forms;

namespace LanveDor.Views
{
    public class MotionPage : BasePage
    {
        /// <summary>
        /// Derived pages override this; ended is false when callers omit it.
        /// </summary>
        public virtual void OnScrolled(Point translation, Point velocity, bool ended = false)
        {

        }
    }
}
