/*
 * Shows an in-page modal alert as an overlay layout. Bindable properties fill in the title,
 * message and image, and set up two optional buttons whose text comes from resource keys. Setting
 * a key shows or hides its button, caches the English text of that key for analytics and, on iOS,
 * re-lays out the positive button. Dismissal through either button, or through a tap on the
 * overlay when allowed, sets IsShown to false. It then reports a modal-dismiss event with the user
 * and the current screen, using services resolved from the app container in the constructor.
 */
using System;
using LanveDor.Common;
using LanveDor.Controls.Effects;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertDialog : AbsoluteLayout
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string),
            typeof(AlertDialog), default(string), propertyChanged: OnTitleChanged);

        /// <summary>
        /// Two-way mode writes IsShown = false back to a bound source when the dialog closes
        /// itself, so the source learns the alert was dismissed.
        /// </summary>
        public static readonly BindableProperty IsShownProperty = BindableProperty.Create(nameof(IsShown),
            typeof(bool), typeof(AlertDialog), default(bool), BindingMode.TwoWay,
            propertyChanged: OnIsShownChanged);

        public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message),
            typeof(string), typeof(AlertDialog), defaultValue: default(string), propertyChanged: OnMessageChanged);

        public static readonly BindableProperty NegativeTextKeyProperty = BindableProperty.Create(nameof(NegativeTextKey),
            typeof(string), typeof(AlertDialog), defaultValue: default(string),
            propertyChanged: OnNegativeTextKeyChanged);

        public static readonly BindableProperty PositiveTextKeyProperty = BindableProperty.Create(nameof(PositiveTextKey),
            typeof(string), typeof(AlertDialog), defaultValue: default(string),
            propertyChanged: OnPositiveTextKeyChanged);

        public static readonly BindableProperty NegativeButtonCommandProperty = BindableProperty.Create(
            nameof(NegativeButtonCommand), typeof(DelegateCommand), typeof(AlertDialog),
            defaultValue: default(DelegateCommand),
            propertyChanged: OnNegativeButtonCommandChanged);

        public static readonly BindableProperty PositiveButtonCommandProperty = BindableProperty.Create(
            nameof(PositiveButtonCommand), typeof(DelegateCommand), typeof(AlertDialog),
            defaultValue: default(DelegateCommand), propertyChanged: OnPositiveButtonCommandChanged);

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image),
            typeof(FileImageSource), typeof(AlertDialog), propertyChanged: OnImageChanged);

        /// <summary>
        /// Defaults to true, so a tap on the overlay closes the dialog unless a page opts out.
        /// </summary>
        public static readonly BindableProperty TapOutsideClosesAlertProperty = BindableProperty.Create(
            nameof(TapOutsideClosesAlert), typeof(bool), typeof(AlertDialog), true);

        /// <summary>
        /// Two-way like IsShown; AlertType also decides whether dismissals are tracked, since
        /// ModalTitle.None suppresses analytics.
        /// </summary>
        public static readonly BindableProperty AlertTypeProperty = BindableProperty.Create(nameof(AlertType),
            typeof(ModalTitle), typeof(AlertDialog), ModalTitle.None, BindingMode.TwoWay, null,
            OnAlertTypeChanged);

        /// <summary>
        /// Margin from the XAML layout, kept so RearrangeButtons can restore it after centering the
        /// positive button with zero margin.
        /// </summary>
        private Thickness originalPositiveButtonMargin;

        /// <summary>
        /// English call-to-action texts sent to analytics whatever the display language; they are
        /// null while the matching button is hidden.
        /// </summary>
        private string positiveEnglishCta;
        private string negativeEnglishCta;

        private readonly ISegmentAnalytics _segmentAnalytics;
        private readonly IUserProvider _userProvider;

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public bool IsShown
        {
            get
            {
                return (bool)GetValue(IsShownProperty);
            }
            set
            {
                // Bindings write through SetValue and skip this setter, so OnIsShownChanged also
                // syncs IsVisible for that path.
                IsVisible = value;
                SetValue(IsShownProperty, value);
            }
        }

        public string Message
        {
            get
            {
                return (string)GetValue(MessageProperty);
            }
            set
            {
                SetValue(MessageProperty, value);
            }
        }

        public string NegativeTextKey
        {
            get
            {
                return (string)GetValue(NegativeTextKeyProperty);
            }
            set
            {
                SetValue(NegativeTextKeyProperty, value);
            }
        }

        public string PositiveTextKey
        {
            get
            {
                return (string)GetValue(PositiveTextKeyProperty);
            }
            set
            {
                SetValue(PositiveTextKeyProperty, value);
            }
        }

        public DelegateCommand NegativeButtonCommand
        {
            get
            {
                return (DelegateCommand)GetValue(NegativeButtonCommandProperty);
            }
            set
            {
                SetValue(NegativeButtonCommandProperty, value);
            }
        }

        public DelegateCommand PositiveButtonCommand
        {
            get
            {
                return (DelegateCommand)GetValue(PositiveButtonCommandProperty);
            }
            set
            {
                SetValue(PositiveButtonCommandProperty, value);
            }
        }

        public FileImageSource Image
        {
            get
            {
                return (FileImageSource)GetValue(ImageProperty);
            }
            set
            {
                SetValue(ImageProperty, value);
            }
        }

        public bool TapOutsideClosesAlert
        {
            get
            {
                return (bool)GetValue(TapOutsideClosesAlertProperty);
            }
            set
            {
                SetValue(TapOutsideClosesAlertProperty, value);
            }
        }

        public ModalTitle AlertType
        {
            get { return (ModalTitle)GetValue(AlertTypeProperty); }
            set { SetValue(AlertTypeProperty, value); }
        }

        public AlertDialog()
        {
            InitializeComponent();

            // Starts hidden until IsShown becomes true.
            IsVisible = false;

            // The recognizer is on the dialog's own layout, which acts as the backdrop, so taps on
            // it go to OnTapOutsideClick.
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(OnTapOutsideClick)
            });

            negativeButton.Clicked += OnNegativeButtonClick;
            positiveButton.Clicked += OnPositiveButtonClick;

            // Must come after InitializeComponent, because the named buttons exist only once the
            // XAML is loaded.
            originalPositiveButtonMargin = positiveButton.Margin;

            // Resolved once per dialog; SendDismissAnalytics checks for a null analytics service
            // and null-propagates through the user provider.
            _segmentAnalytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
            _userProvider = App.CurrentApp.Resolve<IUserProvider>();
        }

        private static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialog)bindable).titleLabel.Text = (string)newValue;
        }

        private static void OnIsShownChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialog)bindable).IsVisible = (bool)newValue;
        }

        private static void OnMessageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialog)bindable).messageLabel.Text = (string)newValue;
        }

        private static void OnNegativeTextKeyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialog)bindable;

            // The field is passed by ref so the shared helper updates the English cache that
            // belongs to this button.
            OnButtonTextChanged(instance, instance.negativeButton, newValue as string, ref instance.negativeEnglishCta);
        }

        private static void OnPositiveTextKeyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialog)bindable;

            OnButtonTextChanged(instance, instance.positiveButton, newValue as string, ref instance.positiveEnglishCta);
        }

        /// <summary>
        /// Shared by both text-key handlers, so a key change updates the button text, its
        /// visibility and its analytics text in one step.
        /// </summary>
        private static void OnButtonTextChanged(AlertDialog instance, Button button, string newValueKey, ref string englishCta)
        {
            // A null, empty or whitespace key hides the button and clears its text and English
            // cache.
            button.IsVisible = !string.IsNullOrWhiteSpace(newValueKey);

            if (button.IsVisible)
            {
                button.Text = ResourceHelper.GetString(newValueKey, VisualDesign.IsAndroid);
                // The English text is kept separately from the displayed text so analytics get the
                // same label in every language.
                englishCta = ResourceHelper.GetEnglishString(newValueKey, false);
            }
            else
            {
                button.Text = null;
                englishCta = null;
            }

            // Runs after every key change, because the positive button's layout depends on whether
            // both buttons are visible; for example, a positive key with no negative key centers
            // the positive button on iOS.
            instance.RearrangeButtons();
        }

        private static void OnNegativeButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialog)bindable).negativeButton.Command = (DelegateCommand)newValue;
        }

        private static void OnPositiveButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialog)bindable).positiveButton.Command = (DelegateCommand)newValue;
        }

        private static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialog)bindable;

            // Only a FileImageSource shows the image; null or any other value hides it and clears
            // its source.
            if (newValue is FileImageSource source)
            {
                // The title is centered only in this branch, so it stays centered if the image is
                // later cleared.
                instance.titleLabel.HorizontalTextAlignment = TextAlignment.Center;
                instance.titleLabel.HorizontalOptions = LayoutOptions.Center;

                instance.image.Source = source;
                instance.image.IsVisible = true;
            }
            else
            {
                instance.image.Source = null;
                instance.image.IsVisible = false;
            }
        }

        private static void OnAlertTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialog)(bindable)).AlertType = (ModalTitle)newValue;
        }
        
        private void RearrangeButtons()
        {
            // Nothing changes on other platforms or when the positive button is hidden.
            if (VisualDesign.IsiOS && positiveButton.IsVisible) // On iOS only there is support for centralizing the positive button
            {
                if (!negativeButton.IsVisible) // Positive button center if negative is hidden
                {
                    positiveButton.Margin = new Thickness(0);
                    positiveButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
                }
                else // Restore positive and negative ones to default and keep it aligned
                {
                    positiveButton.Margin = originalPositiveButtonMargin;
                    positiveButton.HorizontalOptions = LayoutOptions.EndAndExpand;
                }
            }
        }

        /// <summary>
        /// The overlay tap counts as a cancel: it hides the dialog, runs the negative command, and
        /// then reports the dismissal.
        /// </summary>
        private void OnTapOutsideClick(object sender)
        {
            if (TapOutsideClosesAlert)
            {
                IsShown = false;

                // The dialog itself is the command parameter for both CanExecute and Execute; if
                // no negative command is set, nothing runs.
                if (negativeButton.Command?.CanExecute(this) == true)
                {
                    negativeButton.Command?.Execute(this);
                }

                // Falls back to the positive text when there is no negative button, so a
                // single-button "OK" alert reports OK for an outside tap.
                SendDismissAnalytics(negativeEnglishCta ?? positiveEnglishCta);
            }
        }

        /// <summary>
        /// The bound PositiveButtonCommand runs through Button.Command; this handler only hides the
        /// dialog and reports the dismissal.
        /// </summary>
        private void OnPositiveButtonClick(object sender, EventArgs e)
        {
            IsShown = false;

            SendDismissAnalytics(positiveEnglishCta);
        }

        /// <summary>
        /// As with the positive button, the negative command runs through Button.Command and this
        /// handler only closes the dialog and reports it.
        /// </summary>
        private void OnNegativeButtonClick(object sender, EventArgs e)
        {
            IsShown = false;

            SendDismissAnalytics(negativeEnglishCta);
        }

        private void SendDismissAnalytics(string cta)
        {
            // Alerts left at ModalTitle.None are never tracked.
            if (_segmentAnalytics != null && AlertType != ModalTitle.None)
            {
                // The user id goes through Convert.ToString before being passed to the tracker,
                // even when the provider or the current user is missing.
                var currentUserOaeId = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                _segmentAnalytics.TrackModalDismiss(currentUserOaeId, GetCurrentScreen(), AlertType, cta);
            }
        }

        private string GetCurrentScreen()
        {
            // Uses Prism to find the page now shown under the app's main page; gives null when
            // that page's binding context is not a NavigationAwareViewModelBase.
            return (Prism.Common.PageUtilities.GetCurrentPage(App.CurrentApp.MainPage).BindingContext as NavigationAwareViewModelBase)?.Page;
        }

        /// <summary>
        /// The finalizer detaches the Clicked handlers, checking each button for null first.
        /// </summary>
        ~AlertDialog()
        {
            var negativeButton = this.negativeButton;
            if (negativeButton != null)
            {
                negativeButton.Clicked -= OnNegativeButtonClick;
            }

            var positiveButton = this.positiveButton;
            if (positiveButton != null)
            {
                positiveButton.Clicked -= OnPositiveButtonClick;
            }
        }
    }
}
