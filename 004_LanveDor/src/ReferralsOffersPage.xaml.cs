/*
 * Builds the page's compiled XAML layout, then sets an empty back-button title for pages navigated
 * to from here.
 */
using LanveDor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReferralsOffersPage : BasePage
    {
        public ReferralsOffersPage()
        {
            InitializeComponent();

            // The empty string gives the back button no text instead of this page's title.
            NavigationPage.SetBackButtonTitle(this, string.Empty);
        }
    }
}
