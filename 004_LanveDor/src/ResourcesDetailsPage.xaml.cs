/*
 * Code-behind for a XAML page that loads its content, then applies bottom safe-area handling to
 * its main layout.
 */
using LanveDor.Controls.Converters;
using LanveDor.Extensions;
using LanveDor.ViewModels;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class ResourcesDetailsPage : Views.BasePage
    {
        public ResourcesDetailsPage()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which assigns the XAML-named mainLayout field.
            mainLayout.ApplySafeArea(UiExtensions.Direction.Bottom, false, false);
        }
    }
}
