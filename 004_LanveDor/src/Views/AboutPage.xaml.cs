/*
 * Xamarin.Forms page whose layout is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Views
{
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            // Builds the XAML-declared elements before the page is used.
            InitializeComponent();
        }
    }
}
