/*
 * Loads the page's XAML, then applies the top safe-area extension to its top bar.
 */
using LanveDor.Extensions;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class EnvironmentSelectorPage : ContentPage
    {
        public EnvironmentSelectorPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which assigns the XAML-named topBar field.
            topBar.ApplySafeArea(UiExtensions.Direction.Top);
        }
    }
}
