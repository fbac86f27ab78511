/*
 * A tabbed page that, on each appearance, copies its title into a custom header label, bolds it
 * and exposes it to accessibility services.
 */
using LanveDor.Common;
using LanveDor.Views;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using TabbedPage = Xamarin.Forms.TabbedPage;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : CustomTabbedPage
    {
        public ProfilePage()
        {
            this.InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Copied on every appearance, so a title changed meanwhile shows next time.
            customHeaderLabel.Text = Title;
            AutomationProperties.SetIsInAccessibleTree(customHeaderLabel, true);
            customHeaderLabel.FontAttributes = FontAttributes.Bold;
        }
    }
}
