/*
 * Code-behind for a Xamarin.Forms interview details page that animates its overlays: a backdrop, a
 * running-late picker popup and an update-my-number popup. The bindable IsBackdropVisible property
 * is bound to the BindingContext, and each change fades the backdrop in or out through
 * OnPropertyChanged and ToggleBackdrop. On iOS, the running-late popup slides up by the picker's
 * height, and the number popup slides up by the keyboard's height. Keyboard events are handled
 * only between OnNavigatedTo, which subscribes, and OnNavigatedFrom, which unsubscribes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanveDor.Controls;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.ViewModels;

namespace LanveDor
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    [XamlFilePath ("Views/InterviewDetailsPage.xaml")]
    public partial class InterviewDetailsPage : Views.BasePage, INavigationAware, INavigatedAware
    {
        /// <summary>
        /// Length passed to SafeFadeTo for both fading the backdrop in and fading it out.
        /// </summary>
        const uint TRANSITION_LENGTH = 300;

        /// <summary>
        /// Resolved once in the constructor and used to subscribe and unsubscribe from
        /// KeyboardEvent.
        /// </summary>
        IEventAggregator eventAggregator;
        readonly FloatingSnackbarHelper floatingSnackbarHelper;

        /// <summary>
        /// Original non-translated Y value of the Running Late popup, which we use to restore any movement
        /// caused by the pop-up picker.
        /// </summary>
        double originalReportLatePopupY;

        /// <summary>
        /// Concurrency check to ensure we're not already animating.
        /// </summary>
        bool isAnimating;

        /// <summary>
        /// Should the backdrop be visible?
        /// </summary>
        public static readonly BindableProperty IsBackdropVisibleProperty =
          BindableProperty.Create (
            nameof (IsBackdropVisible),
            typeof (bool),
            typeof (InterviewDetailsPage),
            true);

        /// <summary>
        /// Should the backdrop be visible?
        /// </summary>
        public bool IsBackdropVisible
        {
            // Defaults to true, so the backdrop starts shown until the binding supplies another
            // value.
            get => (bool)GetValue (IsBackdropVisibleProperty);
            set => SetValue (
              IsBackdropVisibleProperty,
              value);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public InterviewDetailsPage ()
        {
            // Must run first so the named views used below (picker, popups, scrollView) exist.
            InitializeComponent ();

            // Bind to our property
            this.SetBinding (IsBackdropVisibleProperty, nameof (IsBackdropVisible), BindingMode.Default);

            // The helper is handed the scroll view, the snackbar and the bar views it works with.
            floatingSnackbarHelper = new FloatingSnackbarHelper (
              scrollView,
              floatingSnackbar,
              barBackground,
              gradient,
              202);

            picker.ItemsSource = LatePickerViewModel.GeneratePickerOptions (15).ToList ();
            // Tracks PickerHeight so the running-late popup can be moved clear of the picker on
            // iOS.
            picker.PropertyChanged += OnPickerPropertyChanged;
            eventAggregator = App.CurrentApp.Resolve<IEventAggregator> ();

            // Showing or hiding this popup moves focus to the phone entry or dismisses the
            // keyboard.
            updateMyNumberPopup.PropertyChanged += OnUpdateMyNumberPopupPropertyChanged;

            if (VisualDesign.IsiOS)
                updateMyNumberPopup.InitialYOffsetHint = 215;

            NavigationPage.SetHasNavigationBar (this, false);

            ApplySafeAreas ();
        }

        /// <summary>
        /// Applies safe areas to views that have top or bottom alignments that are too close
        /// to the physical edges of the display
        /// </summary>
        private void ApplySafeAreas ()
        {
            barBackground.ApplySafeArea (UiExtensions.Direction.Top, false, true);
            topBar.ApplySafeArea (UiExtensions.Direction.Top, false, true);
            parentLayout.ApplySafeArea (UiExtensions.Direction.Bottom, false, false);
        }

        private void OnPickerPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (VisualDesign.IsiOS && e.PropertyName == CustomPicker.PickerHeightProperty.PropertyName)
            {
                // A positive height means the picker is open. The current offset is saved before
                // sliding up; for example, a height of 216 moves the popup to TranslationY -216.
                if (picker.PickerHeight > 0)
                {
                    originalReportLatePopupY = runningLatePopup.TranslationY;
                    runningLatePopup.SafeTranslateTo (0, -picker.PickerHeight, 350);
                }
                else
                {
                    // A height of zero or less slides the popup back to the offset saved when the
                    // picker opened.
                    runningLatePopup.SafeTranslateTo (0, originalReportLatePopupY, 350);
                }
            }
        }

        protected override void OnPropertyChanged ([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Runs before the base call, so the backdrop animation starts on every change of the
            // bound value.
            if (propertyName == IsBackdropVisibleProperty.PropertyName)
            {
                ToggleBackdrop ();
            }

            base.OnPropertyChanged (propertyName);
        }

        public void OnRunningLateSelectOptionButtonClick (object sender, EventArgs eventArgs)
        {
            picker.Focus ();

            picker.NativeFocusable = true;
        }

        /// <summary>
        /// Toggles the backdrop visibility.
        /// </summary>
        private async void ToggleBackdrop ()
        {
            // A change that arrives while a fade is running does not start a second fade.
            if (isAnimating)
            {
                return;
            }
            isAnimating = true;

            try
            {
                // When showing, the backdrop is made visible first so the fade-in can be seen.
                // When hiding, it stays visible until the fade-out completes.
                if (IsBackdropVisible)
                {
                    backdrop.IsVisible = IsBackdropVisible;
                }

                await backdrop.SafeFadeTo (IsBackdropVisible ? 1 : 0, TRANSITION_LENGTH, null, () =>
                    {
                        // The completion callback reads the property again, so the final
                        // visibility matches its value when the fade ends.
                        backdrop.IsVisible = IsBackdropVisible;
                    });
            }
            catch (Exception e)
            {
                Log.Error (e);
            }
            finally
            {
                // Reset in finally so a failed fade does not block later toggles.
                isAnimating = false;
            }
        }

        private void OnKeyboardEvent (KeyboardEventArgs args)
        {
            // Keyboard events are ignored unless on iOS with the number popup showing.
            if (VisualDesign.IsiOS && updateMyNumberPopup.IsVisible)
            {
                if (args.State == KeyboardEventState.DidShow)
                {
                    // Lifts the popup by exactly the keyboard height. The DidHide branch below
                    // returns it to 0.
                    updateMyNumberPopup.SafeTranslateTo (0, -args.Height, 350);

                    // Force sets the cursor position
                    phoneEntry.CursorPosition = 0;
                    phoneEntry.CursorPosition = phoneEntry.Text.Length;
                }
                else if (args.State == KeyboardEventState.DidHide)
                {
                    updateMyNumberPopup.SafeTranslateTo (0, 0, 350);
                }
            }
        }

        private void OnUpdateMyNumberPopupPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == IsVisibleProperty.PropertyName)
            {
                if (updateMyNumberPopup.IsVisible)
                {
                    phoneEntry.Focus ();
                }
                else
                {
                    // Hiding the popup closes the keyboard, which the popup's entry may have
                    // opened.
                    App.CurrentApp.Resolve<IKeyboardAssist> ().DismissKeyboard ();
                }
            }
        }

        public void OnNavigatedFrom (INavigationParameters parameters)
        {
            // Pairs with the subscription in OnNavigatedTo, so the page stops reacting to the
            // keyboard once it is left.
            eventAggregator.GetEvent<KeyboardEvent> ().Unsubscribe (OnKeyboardEvent);
        }

        public void OnNavigatedTo (INavigationParameters parameters)
        {
            eventAggregator.GetEvent<KeyboardEvent> ().Subscribe (OnKeyboardEvent);
        }

        public Task InitializeAsync (INavigationParameters parameters)
        {
            // No asynchronous setup is needed, so an already-completed task is returned.
            return Task.CompletedTask;
        }
    }
}
