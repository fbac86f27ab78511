/*
 * Declares the PinEntryPage bindable properties for the screen state and the presented title and
 * text, plus the fields that hold the page's layouts, placeholders, keyboard grid, labels and
 * Lottie animation view.
 */
using LanveDor.ViewModels;
using Lottie.Forms;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LanveDor.Views
{
    public partial class PinEntryPage : BasePage
    {
        // Properties

        public static readonly BindableProperty ScreenStateProperty =
            BindableProperty.Create(nameof(ScreenState), typeof(PinScreenState), typeof(PinEntryPage), PinScreenState.Uninitialized);
        /// <summary>
        /// No default value is passed, so PresentingTitle starts as null until it is set, whereas
        /// ScreenState starts at PinScreenState.Uninitialized.
        /// </summary>
        public static readonly BindableProperty PresentingTitleProperty =
           BindableProperty.Create(nameof(PresentingTitle), typeof(string), typeof(PinEntryPage));
        public static readonly BindableProperty PresentingTextProperty =
           BindableProperty.Create(nameof(PresentingText), typeof(string), typeof(PinEntryPage));

        // Views built in code by InitializeComponent
        StateButton backButton;
        StackLayout confirmationLayout, entryLayout, initialComponents, initialLayout;
        BoxView initialShieldPlaceholder, shieldPlaceholder, shieldPlaceholderBig;
        Grid keyboard;
        AbsoluteLayout parentLayout;
        Label presentingText, presentingTitle, transitionText, transitionTitle;
        AnimationView shieldAnimation;

    }
}
