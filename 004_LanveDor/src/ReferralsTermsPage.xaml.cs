/*
 * Builds the referral terms page from its compiled XAML, then tightens the spacing of its buttons
 * layout on small-width iOS devices.
 */
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanveDor.Common;
using LanveDor.Controls.Converters;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReferralsTermsPage : Views.BasePage
    {
        public ReferralsTermsPage()
        {
            // Must run first, since it loads the XAML and assigns named elements such as
            // buttonsLayout.
            InitializeComponent();
            // Both checks must hold, and all other devices keep the spacing that
            // InitializeComponent applied.
            if (VisualDesign.IsSmallDeviceWidth && VisualDesign.IsiOS)
            {
                buttonsLayout.Spacing = 10;
            }
        }
    }
}
