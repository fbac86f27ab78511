/*
 * Builds a tappable row with an icon on the left and a vertical column on the right. The column
 * holds a title label, a detail label and, once button text is supplied, a button. Each bindable
 * property has a change callback that copies the new value into the matching child view. Tapping
 * the row runs TappedCommand when it can execute, shades the background, then resets it to white
 * after 300 ms. Sizes, spacing, fonts and margins differ between iOS and other platforms through
 * VisualDesign.IsiOS.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Xamarin.Forms;

namespace LanveDor
{
    public class JobDetailTile : StackLayout
    {
        readonly StackLayout labelsContainer;
        readonly Label titleLabel;
        readonly Label detailLabel;
        readonly Image iconImage;
        readonly StateButton button;
        /// <summary>
        /// Records whether the button has been put into labelsContainer. It starts false, so tiles
        /// that never receive ButtonText show only the two labels.
        /// </summary>
        bool buttonAdded;

        /// <summary>
        /// Copy of TappedCommand, kept in sync by OnTappedCommandChanged; OnInternalTapped executes
        /// through this field.
        /// </summary>
        DelegateCommand tappedCommand;

        public JobDetailTile()
        {
            Orientation = StackOrientation.Horizontal;
            Spacing = VisualDesign.IsiOS ? 24 : 32;
            // Thickness order is left, top, right, bottom, so only the left inset varies by
            // platform (17 vs 16), and the bottom inset is smaller at 8.
            Padding = new Thickness(VisualDesign.IsiOS ? 17 : 16, 16, 16, 8);
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.StartAndExpand;

            labelsContainer = new StackLayout
            {
                Padding = 0,
                Orientation = StackOrientation.Vertical,
                Spacing = 4
            };
            // Keeping the wrapping stack out of the accessible tree lets screen readers stop on
            // the title and detail labels individually instead of on the container.
            AutomationProperties.SetIsInAccessibleTree(labelsContainer, false);

            titleLabel = new Label
            {
                WidthRequest = 269,
                FontSize = 14,
                TextColor = Colors.Black54
            };
            AutomationProperties.SetIsInAccessibleTree(titleLabel, true);

            if (VisualDesign.IsiOS)
            {
                titleLabel.FontFamily = Fonts.Medium;
            }

            detailLabel = new Label
            {
                WidthRequest = 269,
                FontSize = 16,
                TextColor = Colors.Black87
            };
            AutomationProperties.SetIsInAccessibleTree(detailLabel, true);

            if (VisualDesign.IsiOS)
            {
                detailLabel.Margin = new Thickness(0, 8, 0, 0);
            }

            iconImage = new Image
            {
                HeightRequest = VisualDesign.IsiOS ? 38 : 24,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = VisualDesign.IsiOS ? LayoutOptions.Center : LayoutOptions.Start
            };
            AutomationProperties.SetIsInAccessibleTree(iconImage, false);

            // Created here but not yet added to any layout; OnButtonTextChanged attaches it the
            // first time ButtonText is set.
            button = new StateButton
            {
                HeightRequest = 36,
                NormalTextColor = Colors.DefaultForeground,
                BorderRadius = 0,
                Padding = 0,
                HorizontalContentAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.Start,
                NormalBackgroundColor = Colors.White
            };

            if (button.IsVisible)
            {
                AutomationProperties.SetIsInAccessibleTree(button, true);
                AutomationProperties.SetName(button, button.Text);
            }

            if (VisualDesign.IsiOS)
            {
                button.FontSize = 12;
                button.Margin = new Thickness(0, 16, 0, 0);
            }

            labelsContainer.Children.Add(titleLabel);
            labelsContainer.Children.Add(detailLabel);

            Children.Add(iconImage);
            Children.Add(labelsContainer);

            // The recognizer sits on the whole tile, so taps on the icon or the labels also reach
            // OnInternalTapped.
            var tap = new TapGestureRecognizer { Command = new Command(OnInternalTapped) };
            GestureRecognizers.Add(tap);
        }

        public string Detail
        {
            get => (string)GetValue(DetailProperty);
            set => SetValue(DetailProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        public DelegateCommand ButtonCommand
        {
            get => (DelegateCommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        public DelegateCommand TappedCommand
        {
            get => (DelegateCommand)GetValue(TappedCommandProperty);
            set => SetValue(TappedCommandProperty, value);
        }

        public bool HideViewsFromAccessibility
        {
            get => (bool)GetValue(HideViewsFromAccessibilityProperty);
            set => SetValue(HideViewsFromAccessibilityProperty, value);
        }

        /// <summary>
        /// Two-way by default; any value set flows into detailLabel through OnDetailChanged, and
        /// null clears the label text.
        /// </summary>
        public static readonly BindableProperty DetailProperty =
            BindableProperty.Create(
                nameof(Detail),
                typeof(string),
                typeof(JobDetailTile),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnDetailChanged);

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(
                nameof(Title),
                typeof(string),
                typeof(JobDetailTile),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnTitleChanged);

        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(
                nameof(Icon),
                typeof(ImageSource),
                typeof(JobDetailTile),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnIconChanged);

        public static readonly BindableProperty ButtonTextProperty =
            BindableProperty.Create(
                nameof(ButtonText),
                typeof(string),
                typeof(JobDetailTile),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnButtonTextChanged);

        /// <summary>
        /// Uses the default binding mode, unlike the text and icon properties; the value is handed
        /// straight to the inner button's Command.
        /// </summary>
        public static readonly BindableProperty ButtonCommandProperty =
            BindableProperty.Create(
                nameof(ButtonCommand),
                typeof(DelegateCommand),
                typeof(JobDetailTile),
                propertyChanged: OnButtonCommandChanged);

        public static readonly BindableProperty TappedCommandProperty =
            BindableProperty.Create(
                nameof(TappedCommand),
                typeof(DelegateCommand),
                typeof(JobDetailTile),
                propertyChanged: OnTappedCommandChanged);

        /// <summary>
        /// Defaults to false. The change callback runs only when the value actually changes, so
        /// until then the accessibility state set in the constructor applies.
        /// </summary>
        public static readonly BindableProperty HideViewsFromAccessibilityProperty =
            BindableProperty.Create(
                nameof(HideViewsFromAccessibility),
                typeof(bool),
                typeof(JobDetailTile),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: HideViewsFromAccessibilityValueChanged);

        static void OnDetailChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tile = (JobDetailTile)bindable;
            tile.detailLabel.Text = newValue?.ToString();
        }

        static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tile = (JobDetailTile)bindable;
            tile.titleLabel.Text = newValue?.ToString();
        }

        static void OnIconChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tile = (JobDetailTile)bindable;
            tile.iconImage.Source = (ImageSource)newValue;
        }

        static void OnButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tile = (JobDetailTile)bindable;
            tile.button.Command = (ICommand)newValue;
        }

        static void OnButtonTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tile = (JobDetailTile)bindable;
            // Text is assigned before the one-time insertion, so the button appears with its label
            // already set. Later ButtonText changes only update the text and never add a second
            // copy.
            tile.button.Text = (string)newValue;

            if (!tile.buttonAdded)
            {
                tile.buttonAdded = true;
                // Appended after the detail label, so the column reads title, detail, button from
                // top to bottom.
                tile.labelsContainer.Children.Add(tile.button);
            }
        }

        private static void HideViewsFromAccessibilityValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tile = (JobDetailTile)bindable;
            // The flag is inverted: true removes the title, detail and button from the accessible
            // tree, and false puts them back. The icon and container stay excluded as set in the
            // constructor.
            AutomationProperties.SetIsInAccessibleTree(tile.titleLabel, !(bool)newValue);
            AutomationProperties.SetIsInAccessibleTree(tile.detailLabel, !(bool)newValue);
            AutomationProperties.SetIsInAccessibleTree(tile.button, !(bool)newValue);
        }

        static void OnTappedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tile = (JobDetailTile)bindable;
            tile.tappedCommand = (DelegateCommand)newValue;
        }

        void OnInternalTapped()
        {
            // A null TappedCommand yields null, and null != true. So with no command, or when
            // CanExecute returns false, the tap is ignored and the tile is not shaded.
            if (TappedCommand?.CanExecute() != true)
            {
                return;
            }

            ChangePressed(pressed: true);
            tappedCommand?.Execute();
            // The reset is queued on the main thread after the command has run. ClearPressedLater
            // then waits before restoring the color, so the shade stays visible for about 300 ms.
            Device.BeginInvokeOnMainThread(ClearPressedLater);
        }

        void ChangePressed(bool pressed)
        {
            // Assigns the tile's own BackgroundColor, so after each tap the tile ends up White
            // regardless of any background set from outside.
            BackgroundColor = pressed ? Colors.WhiteShaded : Colors.White;
        }

        async void ClearPressedLater()
        {
            // Awaiting rather than blocking keeps the UI thread free. Each tap schedules its own
            // reset, so taps at 0 ms and 200 ms both lose their shade at 300 ms, when the first
            // reset fires.
            await Task.Delay(300);
            ChangePressed(pressed: false);
        }
    }
}
