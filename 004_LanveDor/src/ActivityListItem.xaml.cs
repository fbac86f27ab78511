/*
 * StackLayout code-behind whose child views come from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    public partial class ActivityListItem : StackLayout
    {
        public ActivityListItem()
        {
            // Builds the XAML-declared children; named elements are unset before this call.
            InitializeComponent();
        }
    }
}
