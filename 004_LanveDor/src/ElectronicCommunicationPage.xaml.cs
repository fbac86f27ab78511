/*
 * Sets up a page with no navigation bar, then applies safe-area adjustments to its top bar on the
 * top edge and to its parent layout on the bottom edge.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Style = Xamarin.Forms.Style;
using LanveDor.Extensions;

using static LanveDor.Extensions.UiExtensions;

namespace LanveDor
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ElectronicCommunicationPage : Views.BasePage
    {
        public ElectronicCommunicationPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // This must run after InitializeComponent, because that call creates topBar and
            // parentLayout from the XAML.
            ApplySafeArea();
        }
        void ApplySafeArea()
        {
            topBar.ApplySafeArea(Direction.Top, false, true);
            parentLayout.ApplySafeArea(Direction.Bottom, false, false);
        }
    }
}
