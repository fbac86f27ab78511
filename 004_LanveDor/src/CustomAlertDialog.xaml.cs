/*
 * Shows a popup alert with an optional title, message, image and up to two buttons, set through
 * bindable properties whose change callbacks push each value onto the named XAML controls. The
 * button text properties hold resource keys: a blank key hides the button, and any other key shows
 * the localized text and keeps a second string for analytics. On iOS, the positive button is
 * re-laid-out whenever either button's visibility changes. A click on either button pops the top
 * popup and, unless AlertType is None, reports a modal-dismiss event with the user id, the current
 * screen and that button's stored string.
 */
using System;
using LanveDor.Common;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using Prism.Commands;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomAlertDialog : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// The text, command and image properties all bind TwoWay and use a static change callback.
        /// Xamarin.Forms fires the callback only when the new value differs from the old one, so
        /// each control keeps its XAML value until a different value is set.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title), typeof(string), typeof(CustomAlertDialog), null,
            BindingMode.TwoWay, null, OnTitleChanged);

        public static readonly BindableProperty MessageProperty = BindableProperty.Create(
            nameof(Message), typeof(string), typeof(CustomAlertDialog), null,
            BindingMode.TwoWay, null, OnMessageChanged);

        public static readonly BindableProperty NegativeTextKeyProperty = BindableProperty.Create(
            nameof(NegativeTextKey), typeof(string), typeof(CustomAlertDialog), null,
            BindingMode.TwoWay, null, OnNegativeTextKeyChanged);

        public static readonly BindableProperty PositiveTextKeyProperty = BindableProperty.Create(
            nameof(PositiveTextKey), typeof(string), typeof(CustomAlertDialog), null,
            BindingMode.TwoWay, null, OnPositiveTextKeyChanged);

        public static readonly BindableProperty NegativeButtonCommandProperty = BindableProperty.Create(
            nameof(NegativeButtonCommand), typeof(DelegateCommand), typeof(CustomAlertDialog), null,
            BindingMode.TwoWay, null, OnNegativeButtonCommandChanged);

        public static readonly BindableProperty PositiveButtonCommandProperty = BindableProperty.Create(
            nameof(PositiveButtonCommand), typeof(DelegateCommand), typeof(CustomAlertDialog), null,
            BindingMode.TwoWay, null, OnPositiveButtonCommandChanged);

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
            nameof(Image), typeof(FileImageSource), typeof(CustomAlertDialog), null,
            BindingMode.TwoWay, null, OnImageChanged);

        public static readonly BindableProperty TapOutsideClosesAlertProperty = BindableProperty.Create(
            nameof(TapOutsideClosesAlert), typeof(bool), typeof(CustomAlertDialog), true, BindingMode.TwoWay);

        /// <summary>
        /// Defaults to ModalTitle.None, which stops SendDismissAnalytics from tracking anything
        /// until a caller sets another value.
        /// </summary>
        public static readonly BindableProperty AlertTypeProperty = BindableProperty.Create(
            nameof(AlertType), typeof(ModalTitle), typeof(CustomAlertDialog), ModalTitle.None, BindingMode.OneWayToSource,
            propertyChanged: OnAlertTypeChanged);

        /// <summary>
        /// Captured from the negative button's margin at construction, and given back to the
        /// positive button on iOS when both buttons are visible.
        /// </summary>
        private Thickness originalPositiveButtonMargin;
        /// <summary>
        /// Strings for the current button keys taken from ResourceHelper.GetEnglishString and sent
        /// as the cta in dismiss analytics. Each is null while its button is hidden.
        /// </summary>
        private string positiveEnglishCta;
        private string negativeEnglishCta;
        private readonly ISegmentAnalytics _segmentAnalytics;
        private readonly IUserProvider _userProvider;

        public CustomAlertDialog()
        {
            InitializeComponent();

            // These handlers are wired here and removed in the finalizer. A Xamarin.Forms Button
            // raises Clicked and also executes its bound Command, so a click both dismisses the
            // popup and runs any command set through the command properties.
            negativeButton.Clicked += OnNegativeButtonClick;
            positiveButton.Clicked += OnPositiveButtonClick;

            originalPositiveButtonMargin = negativeButton.Margin;
            // The services are resolved from the app container because the constructor takes no
            // parameters. SendDismissAnalytics skips tracking when the analytics service is null,
            // and it copes with a null user provider.
            _segmentAnalytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
            _userProvider = App.CurrentApp.Resolve<IUserProvider>();
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public string NegativeTextKey
        {
            get => (string)GetValue(NegativeTextKeyProperty);
            set => SetValue(NegativeTextKeyProperty, value);
        }

        public string PositiveTextKey
        {
            get => (string)GetValue(PositiveTextKeyProperty);
            set => SetValue(PositiveTextKeyProperty, value);
        }

        public DelegateCommand NegativeButtonCommand
        {
            get => (DelegateCommand)GetValue(NegativeButtonCommandProperty);
            set => SetValue(NegativeButtonCommandProperty, value);
        }

        public DelegateCommand PositiveButtonCommand
        {
            get => (DelegateCommand)GetValue(PositiveButtonCommandProperty);
            set => SetValue(PositiveButtonCommandProperty, value);
        }

        public FileImageSource Image
        {
            get => (FileImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public bool TapOutsideClosesAlert
        {
            get => (bool)GetValue(TapOutsideClosesAlertProperty);
            set => SetValue(TapOutsideClosesAlertProperty, value);
        }

        public ModalTitle AlertType
        {
            get => (ModalTitle)GetValue(AlertTypeProperty);
            set => SetValue(AlertTypeProperty, value);
        }

        private static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            CustomAlertDialog instance = (CustomAlertDialog)bindable;
            instance.titleLabel.Text = (string)newValue;
        }

        private static void OnMessageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            CustomAlertDialog instance = (CustomAlertDialog)bindable;
            instance.messageLabel.Text = (string)newValue;
        }

        private static void OnNegativeTextKeyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (CustomAlertDialog)bindable;
            // The field is passed by ref so that the shared helper updates the stored string
            // belonging to this particular button.
            OnButtonTextChanged(instance, instance.negativeButton, newValue as string, ref instance.negativeEnglishCta);
        }

        private static void OnPositiveTextKeyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (CustomAlertDialog)bindable;
            OnButtonTextChanged(instance, instance.positiveButton, newValue as string, ref instance.positiveEnglishCta);
        }

        private static void OnButtonTextChanged(CustomAlertDialog instance, Button button, string newValueKey, ref string englishCta)
        {
            // Null, empty or whitespace keys hide the button. For example, setting PositiveTextKey
            // to " " hides the positive button and sets both its text and positiveEnglishCta to
            // null. Any other key shows the button with its localized text.
            button.IsVisible = !string.IsNullOrWhiteSpace(newValueKey);
            if (button.IsVisible)
            {
                button.Text = ResourceHelper.GetString(newValueKey, VisualDesign.IsAndroid);
                englishCta = ResourceHelper.GetEnglishString(newValueKey);
            }
            else
            {
                button.Text = null;
                englishCta = null;
            }

            // This runs after every key change because the positive button's layout depends on
            // whether the negative button is visible.
            instance.RearrangeButtons();
        }

        private static void OnNegativeButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (CustomAlertDialog)bindable;
            // A null value clears the button's command. The Clicked handler still dismisses the
            // popup either way.
            instance.negativeButton.Command = (DelegateCommand)newValue;
        }

        private static void OnPositiveButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (CustomAlertDialog)bindable;
            instance.positiveButton.Command = (DelegateCommand)newValue;
        }

        private static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = (CustomAlertDialog)bindable;
            // Only a FileImageSource shows the image, and it also centres the title. Null or any
            // other source type hides the image and clears its source.
            if (newValue is FileImageSource)
            {
                instance.titleLabel.HorizontalTextAlignment = TextAlignment.Center;
                instance.titleLabel.HorizontalOptions = LayoutOptions.Center;
                instance.image.Source = (FileImageSource)newValue;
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
            var instance = (CustomAlertDialog)bindable;
            // Setting the same value back does not trigger this callback again, because the
            // property only raises changes for values that differ.
            instance.AlertType = (ModalTitle)newValue;
        }

        private void RearrangeButtons()
        {
            // Layout changes only on iOS, and only while the positive button is visible. With a
            // positive key set and a blank negative key, the positive button gets zero margin and
            // CenterAndExpand, giving one centred button. With both keys set, it gets the saved
            // margin and EndAndExpand. Android keeps the layout defined in XAML.
            if (VisualDesign.IsiOS && positiveButton.IsVisible)
            {
                if (!negativeButton.IsVisible)
                {
                    positiveButton.Margin = new Thickness(0);
                    positiveButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
                }
                else
                {
                    positiveButton.Margin = originalPositiveButtonMargin;
                    positiveButton.HorizontalOptions = LayoutOptions.EndAndExpand;
                }
            }
        }

        private void OnPositiveButtonClick(object sender, EventArgs e)
        {
            // PopAsync is not awaited, so analytics is sent while the popup is still closing,
            // using this page's AlertType and stored string.
            PopupNavigation.Instance.PopAsync();
            SendDismissAnalytics(positiveEnglishCta);
        }

        private void OnNegativeButtonClick(object sender, EventArgs e)
        {
            PopupNavigation.Instance.PopAsync();
            SendDismissAnalytics(negativeEnglishCta);
        }

        private void SendDismissAnalytics(string cta)
        {
            // Tracking needs a resolved analytics service and an AlertType other than None.
            // Otherwise the dismissal is silent.
            if (_segmentAnalytics != null && AlertType != ModalTitle.None)
            {
                // The null-conditional chain lets a missing provider, user or id reach
                // Convert.ToString as null instead of throwing.
                var userId = Convert.ToString((object)_userProvider?.CurrentUser?.OaeUserId);
                _segmentAnalytics.TrackModalDismiss(userId, GetCurrentScreen(), AlertType, cta);
            }
        }

        private string GetCurrentScreen()
        {
            // Prism's PageUtilities walks from the app's main page to the page currently shown.
            // The screen name is the Page value of that page's view model, or null when the
            // binding context is not a NavigationAwareViewModelBase.
            var mp = App.CurrentApp.MainPage;
            var currentPage = Prism.Common.PageUtilities.GetCurrentPage(mp);
            return (currentPage.BindingContext as NavigationAwareViewModelBase)?.Page;
        }

        ~CustomAlertDialog()
        {
            // Make sure to unwire these event handlers when the page is destroyed
            // This method is called when the page is destroyed
            if (negativeButton != null)
            {
                negativeButton.Clicked -= OnNegativeButtonClick;
            }

            if (positiveButton != null)
            {
                positiveButton.Clicked -= OnPositiveButtonClick;
            }
        }
    }
}
