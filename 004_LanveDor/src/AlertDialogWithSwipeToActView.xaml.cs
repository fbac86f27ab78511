/*
 * Implements a modal alert overlay whose confirm action is a slide-to-act control and whose cancel
 * action is an ordinary button, and reports each dismissal to analytics. Bindable properties push
 * their values into named child views through property-changed callbacks. The two text keys are
 * resolved into localized captions and, separately, into English strings kept in the two private
 * fields. Every way of closing (sliding, tapping the negative button, or tapping outside when
 * allowed) sets IsShown to false and passes the English text of the relevant action to
 * SendDismissAnalytics. The analytics and user services are resolved from App.CurrentApp in the
 * constructor, so the application must be set up before this view is created.
 */
using System;
using LanveDor.Common;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using Prism.Commands;
using Prism.Common;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertDialogWithSwipeToActView
    {
        /// <summary>
        /// English text of the positive action, filled by OnSlideToActViewTextChanged and sent as
        /// the call-to-action value in dismiss analytics; null when no positive key is set.
        /// </summary>
        private string positiveEnglishCta;
        /// <summary>
        /// English text of the negative action, filled through a ref argument in
        /// OnButtonTextChanged; the tap-outside path prefers it over positiveEnglishCta.
        /// </summary>
        private string negativeEnglishCta;

        /// <summary>
        /// Resolved once in the constructor; SendDismissAnalytics sends nothing while it is null.
        /// </summary>
        private readonly ISegmentAnalytics _segmentAnalytics;
        private readonly IUserProvider _userProvider;

        #region Properties

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title), typeof(string), typeof(AlertDialogWithSwipeToActView), default(string),
            BindingMode.OneWay, propertyChanged: OnTitleChanged);

        /// <summary>
        /// Two-way, so closing the dialog from inside, which sets IsShown to false, flows back to a
        /// bound source property.
        /// </summary>
        public static readonly BindableProperty IsShownProperty = BindableProperty.Create(
            nameof(IsShown), typeof(bool), typeof(AlertDialogWithSwipeToActView), default(bool),
            BindingMode.TwoWay, propertyChanged: OnIsShownChanged);

        public static readonly BindableProperty MessageProperty = BindableProperty.Create(
            nameof(Message), typeof(string), typeof(AlertDialogWithSwipeToActView), default(string),
            BindingMode.OneWay, propertyChanged: OnMessageChanged);

        /// <summary>
        /// Holds a resource key, not display text; OnNegativeTextKeyChanged resolves it and hides
        /// the button when the key is null or whitespace.
        /// </summary>
        public static readonly BindableProperty NegativeTextKeyProperty = BindableProperty.Create(
            nameof(NegativeTextKey), typeof(string), typeof(AlertDialogWithSwipeToActView), default(string),
            BindingMode.OneWay, propertyChanged: OnNegativeTextKeyChanged);

        public static readonly BindableProperty PositiveTextKeyProperty = BindableProperty.Create(
            nameof(PositiveTextKey), typeof(string), typeof(AlertDialogWithSwipeToActView), default(string),
            BindingMode.OneWay, propertyChanged: OnPositiveTextKeyChanged);

        public static readonly BindableProperty NegativeButtonCommandProperty = BindableProperty.Create(
            nameof(NegativeButtonCommand), typeof(DelegateCommand), typeof(AlertDialogWithSwipeToActView),
            default(DelegateCommand), BindingMode.OneWay, propertyChanged: OnNegativeButtonCommandChanged);

        public static readonly BindableProperty PositiveButtonCommandProperty = BindableProperty.Create(
            nameof(PositiveButtonCommand), typeof(DelegateCommand), typeof(AlertDialogWithSwipeToActView),
            default(DelegateCommand), BindingMode.OneWay, propertyChanged: OnPositiveButtonCommandChanged);

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
            nameof(Image), typeof(FileImageSource), typeof(AlertDialogWithSwipeToActView), default(FileImageSource),
            BindingMode.OneWay, propertyChanged: OnImageChanged);

        public static readonly BindableProperty HandleImageProperty = BindableProperty.Create(
            nameof(HandleImage), typeof(FileImageSource), typeof(AlertDialogWithSwipeToActView),
            default(FileImageSource),
            BindingMode.OneWay, propertyChanged: OnHandleImageChanged);

        /// <summary>
        /// Defaults to true, so a tap on the overlay closes the dialog unless this is set to false;
        /// it needs no change callback because OnTapOutsideClick reads it at tap time.
        /// </summary>
        public static readonly BindableProperty TapOutsideClosesAlertProperty = BindableProperty.Create(
            nameof(TapOutsideClosesAlert), typeof(bool), typeof(AlertDialogWithSwipeToActView), true,
            BindingMode.OneWay);

        /// <summary>
        /// The default ModalTitle.None suppresses all dismiss analytics in SendDismissAnalytics.
        /// </summary>
        public static readonly BindableProperty AlertTypeProperty = BindableProperty.Create(
            nameof(AlertType), typeof(ModalTitle), typeof(AlertDialogWithSwipeToActView),
            ModalTitle.None, BindingMode.TwoWay, propertyChanged: OnAlertTypeChanged);

        public string Title
        {
            get => (string) GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsShown
        {
            get => (bool) GetValue(IsShownProperty);
            // IsVisible is set here as well as in OnIsShownChanged, because the callback runs only
            // when the stored value actually changes.
            set
            {
                IsVisible = value;
                SetValue(IsShownProperty, value);
            }
        }

        public string Message
        {
            get => (string) GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public string NegativeTextKey
        {
            get => (string) GetValue(NegativeTextKeyProperty);
            set => SetValue(NegativeTextKeyProperty, value);
        }

        public string PositiveTextKey
        {
            get => (string) GetValue(PositiveTextKeyProperty);
            set => SetValue(PositiveTextKeyProperty, value);
        }

        public DelegateCommand NegativeButtonCommand
        {
            get => (DelegateCommand) GetValue(NegativeButtonCommandProperty);
            set => SetValue(NegativeButtonCommandProperty, value);
        }

        public DelegateCommand PositiveButtonCommand
        {
            get => (DelegateCommand) GetValue(PositiveButtonCommandProperty);
            set => SetValue(PositiveButtonCommandProperty, value);
        }

        public FileImageSource Image
        {
            get { return (FileImageSource) GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public FileImageSource HandleImage
        {
            get { return (FileImageSource) GetValue(HandleImageProperty); }
            set { SetValue(HandleImageProperty, value); }
        }

        public bool TapOutsideClosesAlert
        {
            get => (bool) GetValue(TapOutsideClosesAlertProperty);
            set => SetValue(TapOutsideClosesAlertProperty, value);
        }

        public ModalTitle AlertType
        {
            get => (ModalTitle) GetValue(AlertTypeProperty);
            set => SetValue(AlertTypeProperty, value);
        }

        #endregion
        
        public AlertDialogWithSwipeToActView()
        {
            InitializeComponent();
            // Starts hidden; IsShown already defaults to false, and its callback does not fire for
            // an unchanged value, so visibility has to be set here.
            IsVisible = false;

            // The recognizer sits on the view itself, so taps that reach the overlay are routed to
            // OnTapOutsideClick.
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(OnTapOutsideClick)
            });

            // The negative button reacts to Clicked, while the positive control acts only once a
            // slide completes; the finalizer removes both handlers.
            negativeButton.Clicked += OnNegativeButtonClick;
            positiveButton.SlideCompleted += OnPositiveButtonClick;
            // Resolved through the app container rather than passed in, so construction depends on
            // an initialized App.CurrentApp.
            _segmentAnalytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
            _userProvider = App.CurrentApp.Resolve<IUserProvider>();
        }

        #region Event Listeners

        private static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialogWithSwipeToActView) bindable).titleLabel.Text = (string) newValue;
        }

        private static void OnIsShownChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialogWithSwipeToActView) bindable).IsVisible = (bool) newValue;
        }

        private static void OnMessageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialogWithSwipeToActView) bindable).messageLabel.Text = (string) newValue;
        }

        private static void OnNegativeTextKeyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialogWithSwipeToActView) bindable;
            // The English text is written straight into the instance field through ref, which lets
            // one helper fill either field without knowing which one it is.
            OnButtonTextChanged(instance, instance.negativeButton, newValue as string, ref instance.negativeEnglishCta);
        }

        private static void OnPositiveTextKeyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialogWithSwipeToActView) bindable;
            // The positive side is a slide control whose caption lives in the separate
            // SlideToActViewText element, so it needs its own helper.
            OnSlideToActViewTextChanged(instance, instance.positiveButton, newValue as string, ref instance.positiveEnglishCta);
        }

        private static void OnButtonTextChanged(AlertDialogWithSwipeToActView instance, Button button, string newValueKey, ref string englishCta)
        {
            // A null, empty or whitespace key hides the button; for example, a key of "  " gives
            // IsVisible false, Text null and englishCta null.
            button.IsVisible = !string.IsNullOrWhiteSpace(newValueKey);

            if (button.IsVisible)
            {
                // Display text comes from the localized resources, with the platform flag passed
                // along, while the English form is stored separately for analytics.
                button.Text = ResourceHelper.GetString(newValueKey, VisualDesign.IsAndroid);
                englishCta = ResourceHelper.GetEnglishString(newValueKey);
            }
            else
            {
                button.Text = null;
                englishCta = null;
            }
        }
        
        private static void OnSlideToActViewTextChanged(AlertDialogWithSwipeToActView instance, SlideToActView button, string newValueKey, ref string englishCta)
        {
            // Visibility is applied to the slide control itself, while the caption goes to
            // SlideToActViewText.
            button.IsVisible = !string.IsNullOrWhiteSpace(newValueKey);

            if (button.IsVisible)
            {
                instance.SlideToActViewText.Text = ResourceHelper.GetString(newValueKey, VisualDesign.IsAndroid);
                englishCta = ResourceHelper.GetEnglishString(newValueKey);
            }
            else
            {
                instance.SlideToActViewText.Text = null;
                englishCta = null;
            }
        }

        private static void OnNegativeButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialogWithSwipeToActView) bindable).negativeButton.Command = (DelegateCommand) newValue;
        }

        private static void OnPositiveButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialogWithSwipeToActView) bindable;
        }
        
        private static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialogWithSwipeToActView) bindable;
            // Any image recenters the title; removing the image later hides it but leaves the
            // title centered.
            if (newValue is FileImageSource newSource)
            {
                instance.titleLabel.HorizontalTextAlignment = TextAlignment.Center;
                instance.titleLabel.HorizontalOptions = LayoutOptions.Center;
                instance.image.Source = newSource;
                instance.image.IsVisible = true;
            }
            else
            {
                instance.image.Source = null;
                instance.image.IsVisible = false;
            }
        }

        private static void OnHandleImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (AlertDialogWithSwipeToActView) bindable;
            // Any value that is not a FileImageSource, null included, clears and hides the handle
            // image.
            if (newValue is FileImageSource newSource)
            {
                instance.handleImage.Source = newSource;
                instance.handleImage.IsVisible = true;
            }
            else
            {
                instance.handleImage.Source = null;
                instance.handleImage.IsVisible = false;
            }
        }

        private static void OnAlertTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AlertDialogWithSwipeToActView) bindable).AlertType = (ModalTitle) newValue;
        }

        private void OnTapOutsideClick(object sender)
        {
            // When taps outside are disabled, the tap is ignored entirely: the dialog stays shown
            // and nothing is sent.
            if (TapOutsideClosesAlert)
            {
                // The dialog is hidden first; the negative command then runs, with this view as
                // its parameter, only if it reports that it can execute.
                IsShown = false;
                if (negativeButton.Command?.CanExecute(this) == true)
                {
                    negativeButton.Command?.Execute(this);
                }
                
                // Reports the negative action's English text and falls back to the positive one
                // when no negative key is set; for example, an unset negative key and a positive
                // text of "OK" send "OK".
                SendDismissAnalytics(negativeEnglishCta ?? positiveEnglishCta);
            }
        }

        /// <summary>
        /// Runs after a completed slide: it hides the dialog, reports the positive action, then
        /// runs PositiveButtonCommand without a parameter, skipping a null command.
        /// </summary>
        private void OnPositiveButtonClick(object sender, EventArgs e)
        {
            IsShown = false;
            SendDismissAnalytics(positiveEnglishCta);
            PositiveButtonCommand?.Execute();
        }

        /// <summary>
        /// Only hides and reports; the negative command itself runs through the button's Command
        /// property, which OnNegativeButtonCommandChanged sets.
        /// </summary>
        private void OnNegativeButtonClick(object sender, EventArgs e)
        {
            IsShown = false;
            SendDismissAnalytics(negativeEnglishCta);
        }

        #endregion

        private void SendDismissAnalytics(string cta)
        {
            // Nothing is sent without the analytics service or while AlertType is ModalTitle.None.
            if (_segmentAnalytics != null && AlertType != ModalTitle.None)
            {
                // Null-conditional access lets a missing user provider or user reach
                // Convert.ToString instead of throwing.
                var userId = Convert.ToString(_userProvider?.CurrentUser?.OaeUserId);
                _segmentAnalytics?.TrackModalDismiss(userId, GetCurrentScreen(), AlertType, cta);
            }
        }

        private string GetCurrentScreen()
        {
            // The screen name is the Page property of the current page's view model; it is null
            // when that view model is not a NavigationAwareViewModelBase.
            return (PageUtilities.GetCurrentPage(App.CurrentApp.MainPage).BindingContext as ViewModels.NavigationAwareViewModelBase)?.Page;
        }

        /// <summary>
        /// Detaches the handlers attached in the constructor; the null checks guard against child
        /// fields that were never assigned.
        /// </summary>
        ~AlertDialogWithSwipeToActView()
        {
            if(negativeButton != null)
                negativeButton.Clicked -= OnNegativeButtonClick;
            
            if(positiveButton != null)
                positiveButton.SlideCompleted -= OnPositiveButtonClick;
        }
    }
}
