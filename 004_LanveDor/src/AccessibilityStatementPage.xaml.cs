/*
 * Builds the page from its compiled XAML, then calls ApplySafeArea with the bottom direction on
 * the main layout.
 */
using LanveDor.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static LanveDor.Extensions.UiExtensions;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccessibilityStatementPage : Views.BasePage
    {
        public AccessibilityStatementPage()
        {

            InitializeComponent();
            // This must follow InitializeComponent, because that call assigns mainLayout from the
            // XAML.
            mainLayout.ApplySafeArea(Direction.Bottom, false, false);
        }
    }
}
