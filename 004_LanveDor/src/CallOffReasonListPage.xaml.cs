/*
 * Builds the page from its XAML, hides the navigation bar, then adjusts the top bar and outer
 * layout for the device's top and bottom safe areas.
 */
using LanveDor.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallOffReasonListPage
    {
        public CallOffReasonListPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // Runs after InitializeComponent, which assigns the topBar and parentLayout fields
            // used here.
            ApplySafeAreas();
        }

        private void ApplySafeAreas()
        {
            topBar.ApplySafeArea(UiExtensions.Direction.Top, false, true);
            parentLayout.ApplySafeArea(UiExtensions.Direction.Bottom, false, false);
        }
    }
}
