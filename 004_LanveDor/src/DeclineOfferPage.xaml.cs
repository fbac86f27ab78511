/*
 * Builds the XAML page and pads its top bar and main layout for the device's safe areas; picking a
 * reason just clears the list selection.
 */
using Xamarin.Forms;

using LanveDor.Extensions;

namespace LanveDor
{
    public partial class DeclineOfferPage : ContentPage
    {
        public DeclineOfferPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates topBar and parentLayout.
            ApplySafeArea();
        }

        void ApplySafeArea()
        {
            topBar.ApplySafeArea(UiExtensions.Direction.Top, false, true);
            parentLayout.ApplySafeArea(UiExtensions.Direction.Bottom);
        }

        void OnReasonSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection removes the highlight, so the same reason can be tapped
            // again.
            reasonsList.SelectedItem = null;
        }
    }
}
