/*
 * Pads the top bar and main layout clear of the device's safe-area insets, and on each appearance
 * copies the page title into a bold custom header label that screen readers can reach, shifting
 * that label left on iOS.
 */
using LanveDor.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccessibilityStatementLoginPage : ContentPage
    {
        public AccessibilityStatementLoginPage()
        {
            InitializeComponent();

            // The top bar takes the top inset and the main layout takes the bottom one.
            topBar.ApplySafeArea(LanveDor.Extensions.UiExtensions.Direction.Top);
            mainLayout.ApplySafeArea(LanveDor.Extensions.UiExtensions.Direction.Bottom);
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            customHeaderLabel.Text = Title;
            AutomationProperties.SetIsInAccessibleTree(customHeaderLabel, true);

            if (VisualDesign.IsiOS && Title != null)
            {
                // Nudging the label over a bit
                if (customHeaderLabel.Margin.Left > -20)
                {
                    // Moves the label 20 left and adds 20 to the right margin, so the total
                    // horizontal margin stays the same; a margin of 0,0 becomes -20,20, after
                    // which the guard blocks further shifts on later appearances.
                    customHeaderLabel.Margin = new Thickness(
                        customHeaderLabel.Margin.Left - 20,
                        customHeaderLabel.Margin.Top,
                        customHeaderLabel.Margin.Right + 20,
                        customHeaderLabel.Margin.Bottom);
                }
            }

            customHeaderLabel.FontAttributes = FontAttributes.Bold;
        }
    }
}
