/*
 * Builds a page from its XAML layout and shows it without a navigation bar.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public partial class InitializationSeguePage : ContentPage
    {
        public InitializationSeguePage()
        {
            InitializeComponent();

            // This setting only takes effect when a NavigationPage hosts this page.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
