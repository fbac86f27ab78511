/*
 * Xamarin.Forms page with no logic of its own; XAML defines its content.
 */
using Xamarin.Forms;

namespace LanveDor.Views
{
    public partial class ResetPasswordPage : ContentPage
    {
        public ResetPasswordPage()
        {
            // Builds the XAML-defined controls, so it must run before they are accessed.
            InitializeComponent();
        }
    }
}
