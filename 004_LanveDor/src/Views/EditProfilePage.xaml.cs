/*
 * Sets up the profile editing page: it positions the home and mailing state pickers, sets their
 * tab order, and shows or hides the mailing address section from a switch. Android and other
 * platforms get different picker bounds and label/picker tab order. When the switch is on, the
 * mailing section is hidden. On iOS its fields are also taken out of the accessibility tree, so
 * screen readers skip them while hidden.
 */
using LanveDor.Extensions;
using Xamarin.Forms;

namespace LanveDor.Views;

public partial class EditProfilePage : BasePage
{
    public EditProfilePage()
	{
        InitializeComponent();

        // Android places the picker at x 0, y 1 with proportional width 1 (the full width); other
        // platforms place it at absolute point 54,12 with width 280.
        Rectangle layoutBounds = VisualDesign.IsAndroid ? new(0, 1, 1, -1) : new(54, 12, 280, -1);
        AbsoluteLayoutFlags layoutFlags = VisualDesign.IsAndroid ? AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional : AbsoluteLayoutFlags.None;

        AbsoluteLayout.SetLayoutFlags(homeStatePicker, layoutFlags);
        AbsoluteLayout.SetLayoutBounds(homeStatePicker, layoutBounds);

        AbsoluteLayout.SetLayoutFlags(mailingStatePicker, layoutFlags);
        AbsoluteLayout.SetLayoutBounds(mailingStatePicker, layoutBounds);

        mailingAddressSwitch.Toggled += OnMailingAddressSwitchToggled;

        ApplySafeAreas();
        TogglePickerTabIndex();
    }

    private void TogglePickerTabIndex()
    {
        // Negative tab indexes sort ahead of the default 0. Android puts each picker before its
        // label, while other platforms put the label first.
        if (VisualDesign.IsAndroid)
        {
            homeStatePicker.TabIndex = -90;
            homeStateLabel.TabIndex = -80;

            mailingStatePicker.TabIndex = -10;
            mailingStateLabel.TabIndex = 60;
        }
        else
        {
            homeStateLabel.TabIndex = -90;
            homeStatePicker.TabIndex = -80;

            mailingStateLabel.TabIndex = -10;
            mailingStatePicker.TabIndex = 60;
        }
    }

    private void OnMailingAddressSwitchToggled(System.Object sender, ToggledEventArgs e)
    {
        // The switch inverts visibility: on hides the mailing section, off shows it.
        mailingAddressLayout.IsVisible = !e.Value;
        if (VisualDesign.IsiOS)
        {
            SetAutomationPropertiesToMailingAddressChildren(e);
        }
    }

    private void SetAutomationPropertiesToMailingAddressChildren(ToggledEventArgs e)
    {
        foreach (View child in mailingAddressLayout.Children)
        {
            if (child is ValidationEntry)
            {
                ValidationEntry validationEntry = child as ValidationEntry;

                if (validationEntry is not null)
                {
                    AutomationProperties.SetIsInAccessibleTree(validationEntry.Entry, !e.Value);
                    AutomationProperties.SetIsInAccessibleTree(validationEntry.TitleLabel, !e.Value);
                }
            }
        }

        // The mailing state label, state picker and zip entry are also set here by name, alongside
        // the ValidationEntry children found in the loop.
        AutomationProperties.SetIsInAccessibleTree(mailingStateLabel, !e.Value);
        AutomationProperties.SetIsInAccessibleTree(mailingStatePicker, !e.Value);
        AutomationProperties.SetIsInAccessibleTree(mailingZipEntry.TitleLabel, !e.Value);
        AutomationProperties.SetIsInAccessibleTree(mailingZipEntry.Entry, !e.Value);
    }

    private void ApplySafeAreas()
    {
        // Only the top edge is adjusted.
        topBar.ApplySafeArea(Extensions.UiExtensions.Direction.Top, false, true);
    }
}
