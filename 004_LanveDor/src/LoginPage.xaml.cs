/*
 * Code-behind for a login screen. On construction it sets keyboard tab order (non-iOS) or
 * screen-reader visibility (iOS) and masks the password. Tapping the reveal icon flips masking,
 * which makes the entry's property-changing handler fade the icon out, swap its image and fade it
 * back. If the entry had focus before the tap, the tap handler gives it focus again. Each
 * appearance records layout positions once and clears the view model's busy flag, and the back
 * button goes to the binding context when it implements IBackButtonAware.
 */
using System;
using Prism.Behaviors;
using Xamarin.Forms;
using LanveDor.ViewModels;
using LanveDor.Utils;
using LanveDor.Common;
using LanveDor.Extensions;

namespace LanveDor
{
    public partial class LoginPage : ContentPage
    {
        private const uint FADE_DURATION = 100;
        /// <summary>
        /// Both fields at zero means positions have not been captured yet; PrepareAnimation fills
        /// them.
        /// </summary>
        private double finalY = 0;
        private double finalBottomY = 0;
        private bool passwordEntryFocused;

        public LoginPage()
        {
            this.InitializeComponent();

            LoginChanges();
        }

        private void LoginChanges()
        {
            try
            {
                if (!VisualDesign.IsiOS)
                {
                    UpdateTabIndices();
                }
                else
                {
                    UpdateAccessibilityTree();
                }

                // Set in code so the entry starts masked; any exception above is logged rather
                // than escaping the constructor.
                passwordEntry.IsPassword = true;
            }
            catch (Exception exc)
            {
                Log.Error(exc);
            }
        }

        private void PrepareAnimation()
        {
            // Captures once; if both positions still read zero, they are sampled again on the next
            // appearance.
            if (finalY == 0 && finalBottomY == 0)
            {
                finalY = signFields.Bounds.Bottom;
                finalBottomY = fadeButtons.Y;
            }
        }

        private void UpdateTabIndices()
        {
            // Negative indices put these controls ahead of ones left at the default index; the
            // welcome label and username entry share -180.
            welcomeLabel.TabIndex = -180;
            usernameEntry.TabIndex = -180;
            passwordEntry.TabIndex = -170;
            forgotPassword.TabIndex = -160;
            signIn.TabIndex = -150;
            dontHaveAccount.TabIndex = -90;
            accessbilityStatement.TabIndex = -70;
        }

        private void UpdateAccessibilityTree()
        {
            if (FeatureToggleRegistry.ContainsEnabled(Feature.ShowAccessibilityStatement))
            {
                AutomationProperties.SetIsInAccessibleTree(accessbilityStatement, true);
            }
            else
            {
                AutomationProperties.SetIsInAccessibleTree(accessbilityStatement, false);
            }
        }

        private async void SwitchPasswordMask()
        {
            try
            {
                await revealPassword.SafeFadeTo(0, FADE_DURATION);
                // Reads IsPassword only after the first fade completes, then picks the matching
                // eye image.
                revealPassword.Source = passwordEntry.IsPassword ? ImageSource.FromFile("ic_eye_24_px") : ImageSource.FromFile("ic_eye_closed_24_px");
                await revealPassword.SafeFadeTo(1, FADE_DURATION);
            }
            catch (Exception exc)
            {
                Log.Error(exc);
            }
        }

        protected void OnPasswordEntryPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // PropertyChanging fires before the new value is stored, so IsFocused here is the
            // focus state from before the change.
            if (e.PropertyName == Entry.IsFocusedProperty.PropertyName)
            {
                passwordEntryFocused = passwordEntry.IsFocused;
            }

            if (e.PropertyName == Entry.IsPasswordProperty.PropertyName)
            {
                SwitchPasswordMask();
            }
        }

        protected void OnRevealPasswordTap(object sender, EventArgs e)
        {
            passwordEntry.IsPassword = !passwordEntry.IsPassword;

            // Uses the focus state recorded before the tap, so toggling the mask keeps typing in
            // the entry.
            if (passwordEntryFocused)
            {
                passwordEntry.Focus();
            }
        }

        protected void SignInClicked(object sender, EventArgs e)
        {
            Console.WriteLine("Sign In Clicked");
        }

        protected override void OnAppearing()
        {
            PrepareAnimation();
            HandleActivityLoader();
            base.OnAppearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // A binding context that doesn't implement IBackButtonAware leaves the default back
            // behaviour in place.
            var backButtonAware = BindingContext as IBackButtonAware;
            if (backButtonAware == null)
            {
                return base.OnBackButtonPressed();
            }

            return backButtonAware.HandleBackButton();
        }

        public void HandleActivityLoader()
        {
            var viewModel = BindingContext as LoginPageViewModel;
            // Clears IsBusy on every appearance so a busy state set earlier doesn't carry over.
            if (viewModel != null && viewModel.IsBusy)
            {
                viewModel.IsBusy = false;
            }
        }
    }
}
