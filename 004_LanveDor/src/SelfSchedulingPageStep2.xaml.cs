/*
 * Code-behind of the second self-scheduling step; it loads its XAML layout.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public partial class SelfSchedulingPageStep2 : StackLayout
    {
        public SelfSchedulingPageStep2()
        {
            InitializeComponent();
        }
    }
}
