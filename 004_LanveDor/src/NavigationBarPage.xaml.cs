/*
 * A navigation page whose constructor only loads its layout from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationBarPage : NavigationPage
    {
        public NavigationBarPage() => this.InitializeComponent();
    }
}
