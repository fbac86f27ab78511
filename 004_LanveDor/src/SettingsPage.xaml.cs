/*
 * Code-behind of the settings page, which only loads its XAML layout.
 */
using LanveDor.Views;

namespace LanveDor
{
    public partial class SettingsPage : BasePage
    {
        public SettingsPage()
        {
            InitializeComponent();
        }
    }
}
