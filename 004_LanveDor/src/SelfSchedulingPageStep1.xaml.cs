/*
 * Code-behind of the first self-scheduling step; it loads its XAML layout.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public partial class SelfSchedulingPageStep1 : StackLayout
    {
        public SelfSchedulingPageStep1()
        {
            InitializeComponent();
        }
    }
}
