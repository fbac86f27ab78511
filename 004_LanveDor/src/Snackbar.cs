/*
 * Shows a dark message bar with one or two action buttons, and slides it in or out by animating
 * the bounds of an inner container. Setting IsVisibleAnimated drives the flow: on the main thread
 * the bar is rebuilt from the current property values, one of four layouts is chosen and measured
 * to fix targetHeight, and then the show or hide animation runs. The animations and the
 * parent-resize handler all read the targetHeight left by the last build. Button clicks and swipes
 * set IsVisibleAnimated back to false, and the finished hide animation raises Dismissed.
 */
using System;
using System.Windows.Input;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Utils;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// Represents snackbar view.
    /// </summary>
    public class Snackbar : AbsoluteLayout
    {
        private const int ANIMATION_LENGTH = 1000;

        private readonly double FONT_SIZE = 14;
        private readonly double BUTTON_HEIGHT = 24;
        /// <summary>
        /// Inset for the horizontal layouts; CalculateLines also subtracts it twice, plus
        /// COLUMN_SPACING, from the device width to estimate the room left for the message.
        /// </summary>
        private readonly double PADDING = 16;
        /// <summary>
        /// Inset for the stacked layouts, Large and TwoAction.
        /// </summary>
        private readonly double LARGE_PADDING = 22;
        private readonly double COLUMN_SPACING = 16;
        private readonly double ROW_SPACING = 8;

        /// <summary>
        /// Holds all visible content and is the view whose bounds the animations change; it is
        /// recreated on every build.
        /// </summary>
        private StackLayout container;
        /// <summary>
        /// The label and both buttons are null until the first build, so the property-changed
        /// handlers skip them until then; each build replaces them with new instances.
        /// </summary>
        private CustomLabel label;
        private StateButton button;
        private StateButton secondaryButton;
        /// <summary>
        /// Full measured height of the container after the last build, including PaddingTop; it is
        /// the end value of the show animation and the start value of the hide animation, and is 0
        /// before any build.
        /// </summary>
        private double targetHeight;
        /// <summary>
        /// Created once and attached to each newly built container; the swipe gesture it listens
        /// for depends on AnimationDirection.
        /// </summary>
        private readonly Command swipeCommand;

        /// <summary>
        /// Called when snackbar animation has finished and snackbar is hidden.
        /// </summary>
        public event EventHandler Dismissed;

        /// <summary>
        /// Identifies the <see cref="Message"/> bindable property.
        /// </summary>
        public static readonly BindableProperty MessageProperty = BindableProperty.Create(
            nameof(Message),
            typeof(string),
            typeof(Snackbar),
            propertyChanged: OnMessageChanged);

        /// <summary>
        /// Identifies the <see cref="ButtonText"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(Snackbar), propertyChanged: OnButtonTextChanged);

        /// <summary>
        /// Identifies the <see cref="SecondaryButtonText"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SecondaryButtonTextProperty = BindableProperty.Create(nameof(SecondaryButtonText), typeof(string), typeof(Snackbar), propertyChanged: OnSecondaryButtonTextChanged);

        /// <summary>
        /// Identifies the <see cref="ButtonCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create(nameof(ButtonCommand), typeof(ICommand), typeof(Snackbar), propertyChanged: OnButtonCommandChanged);

        /// <summary>
        /// Identifies the <see cref="SecondaryButtonCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SecondaryButtonCommandProperty = BindableProperty.Create(nameof(SecondaryButtonCommand), typeof(ICommand), typeof(Snackbar), propertyChanged: OnSecondaryButtonCommandChanged);

        /// <summary>
        /// Identifies the <see cref="IsVisibleAnimated"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsVisibleAnimatedProperty = BindableProperty.Create(
            nameof(IsVisibleAnimated),
            typeof(bool),
            typeof(Snackbar),
            false,
            BindingMode.TwoWay,
            propertyChanged: OnIsVisibleAnimatedChanged);

        /// <summary>
        /// Identifies the <see cref="AnimationDirection"/> bindable property.
        /// </summary>
        public static readonly BindableProperty AnimationDirectionProperty = BindableProperty.Create(
            nameof(AnimationDirection),
            typeof(AnimationDirection),
            typeof(Snackbar),
            propertyChanged: OnAnimationDirectionChanged,
            defaultValue: AnimationDirection.Down);

        /// <summary>
        /// Identifies the <see cref="BottomOffset"/> bindable property.
        /// </summary>
        public static readonly BindableProperty BottomOffsetProperty = BindableProperty.Create(
            nameof(BottomOffset),
            typeof(double),
            typeof(Snackbar),
            (double)0);

        /// <summary>
        /// Identifies the <see cref="IsFloating"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsFloatingProperty = BindableProperty.Create(
            nameof(IsFloating),
            typeof(bool),
            typeof(Snackbar),
            false);

        /// <summary>
        /// Identifies the <see cref="IsAllInLine"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsAllInLineProperty = BindableProperty.Create(
            nameof(IsAllInLine),
            typeof(bool),
            typeof(Snackbar),
            false);

        /// <summary>
        /// Represents layouts for snackbars.
        /// </summary>
        private enum SnackBarLayout
        {
            /// <summary>
            /// Message and one button side by side, chosen when the message measures under three
            /// lines.
            /// </summary>
            Small,
            /// <summary>
            /// Message above one button, for messages of three or more lines.
            /// </summary>
            Large,
            /// <summary>
            /// Message above a right-aligned row holding both buttons.
            /// </summary>
            TwoAction,
            /// <summary>
            /// Message and both buttons in one row, chosen when IsAllInLine is set.
            /// </summary>
            TwoActionSingleLine
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Snackbar"/> class.
        /// </summary>
        public Snackbar()
        {
            // Starts hidden; it becomes visible only after HideOrShowAnimated has built the
            // content.
            IsVisible = false;
            InputTransparent = false;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            // Width matches the device width that BuildLayout and CalculateLines measure against.
            WidthRequest = VisualDesign.DeviceWidth;
            swipeCommand = new Command(OnSwipe);
        }

        /// <summary>
        /// Gets or sets the text for the snackbar.
        /// </summary>
        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether short message is placed in line with buttons.
        /// </summary>
        public bool IsAllInLine
        {
            get { return (bool)GetValue(IsAllInLineProperty); }
            set { SetValue(IsAllInLineProperty, value); }
        }

        /// <summary>
        /// Gets or sets Snackbar button text.
        /// </summary>
        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { SetValue(ButtonTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets second Snackbar button text.
        /// </summary>
        public string SecondaryButtonText
        {
            get { return (string)GetValue(SecondaryButtonTextProperty); }
            set { SetValue(SecondaryButtonTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets Snackbar button command.
        /// </summary>
        public ICommand ButtonCommand
        {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets second Snackbar button command.
        /// </summary>
        public ICommand SecondaryButtonCommand
        {
            get { return (ICommand)GetValue(SecondaryButtonCommandProperty); }
            set { SetValue(SecondaryButtonCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether snackbar should be visible.
        /// </summary>
        public bool IsVisibleAnimated
        {
            get { return (bool)GetValue(IsVisibleAnimatedProperty); }
            set { SetValue(IsVisibleAnimatedProperty, value); }
        }

        /// <summary>
        /// Gets or sets a direction of visibility animation.
        /// </summary>
        public AnimationDirection AnimationDirection
        {
            get => (AnimationDirection)GetValue(AnimationDirectionProperty);
            set => SetValue(AnimationDirectionProperty, value);
        }

        /// <summary>
        /// Gets or sets an offset from the bottom (only for <see cref="AnimationDirection.Up"/> animation).
        /// </summary>
        public double BottomOffset
        {
            get => (double)GetValue(BottomOffsetProperty);
            set => SetValue(BottomOffsetProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether snackbar is general overlay above view.
        /// </summary>
        public bool IsFloating
        {
            get => (bool)GetValue(IsFloatingProperty);
            set => SetValue(IsFloatingProperty, value);
        }

        /// <summary>
        /// Gets or sets a padding that should be applied.
        /// </summary>
        public double PaddingTop { get; set; }

        /// <summary>
        /// Provides access to the builder used to create the snackbar.
        /// </summary>
        public SnackbarBuilder Builder { get; set; }

        /// <summary>
        /// Occurs when message changed.
        /// </summary>
        private static void OnMessageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var snackbar = bindable as Snackbar;

            if (snackbar?.label != null)
            {
                // The text is written to the current label, and a visible bar is rebuilt because a
                // different length can change the line count, the chosen layout and the height.
                snackbar.label.Text = snackbar.Message;

                if (snackbar.IsVisible)
                {
                    snackbar.BuildSnackbar();
                }
            }
        }

        /// <summary>
        /// Occurs when button text changed.
        /// </summary>
        private static void OnButtonTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var snackbar = bindable as Snackbar;

            if (snackbar?.button != null)
            {
                // Only updates an existing button without re-layout; a later build reads
                // ButtonText again anyway.
                snackbar.button.Text = snackbar.ButtonText;
            }
        }

        /// <summary>
        /// Occurs when button text changed.
        /// </summary>
        private static void OnSecondaryButtonTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var snackbar = bindable as Snackbar;

            if (snackbar?.secondaryButton != null)
            {
                snackbar.secondaryButton.Text = snackbar.SecondaryButtonText;
            }
        }

        /// <summary>
        /// Occurs when button command changed.
        /// </summary>
        private static void OnButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var snackbar = bindable as Snackbar;

            if (snackbar?.button != null)
            {
                // As with the text, a later build passes ButtonCommand to the new button.
                snackbar.button.Command = snackbar.ButtonCommand;
            }
        }

        /// <summary>
        /// Occurs when button command changed.
        /// </summary>
        private static void OnSecondaryButtonCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var snackbar = bindable as Snackbar;

            if (snackbar?.secondaryButton != null)
            {
                snackbar.secondaryButton.Command = snackbar.SecondaryButtonCommand;
            }
        }

        /// <summary>
        /// Occurs when <see cref="AnimationDirection"/> property changed.
        /// </summary>
        private static void OnAnimationDirectionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as Snackbar)?.ConfigureSwipeCommand();
        }

        /// <summary>
        /// Occurs when <see cref="IsVisibleAnimated"/> property changed.
        /// </summary>
        private static void OnIsVisibleAnimatedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as Snackbar)?.HideOrShowAnimated();
        }

        /// <summary>
        /// Destroys the <see cref="Snackbar"/> instance.
        /// </summary>
        ~Snackbar()
        {
            // Unsubscribes only the buttons held in the fields now, meaning those from the latest
            // build.
            if (button != null)
            {
                button.Clicked -= HideAnimated;
            }

            if (secondaryButton != null)
            {
                secondaryButton.Clicked -= HideAnimated;
            }
        }

        /// <inheritdoc />
        protected override void OnParentSet()
        {
            base.OnParentSet();

            // The parent may satisfy both checks, in which case the handler runs on both events.
            if (Parent is ILayout layout)
            {
                layout.LayoutChanged += OnSizeLayoutChanged;
            }

            if (Parent is VisualElement element)
            {
                element.SizeChanged += OnSizeLayoutChanged;
            }
        }

        private void OnSizeLayoutChanged(object sender, EventArgs e)
        {
            // Re-anchors the bar after the parent resizes, but only while it is meant to be shown,
            // so that its position follows the new parent size.
            if (IsVisibleAnimated)
            {
                if (AnimationDirection == AnimationDirection.Down)
                {
                    PrepareForDownAnimation();
                }
                else
                {
                    PrepareForUpAnimation();
                }
            }
        }

        private void ConfigureSwipeCommand()
        {
            if (container != null)
            {
                // The bar is dismissed by swiping against the direction it came in: up for a bar
                // that slides down from the top, down for one that rises from the bottom.
                if (AnimationDirection == AnimationDirection.Down)
                {
                    SwipeCommands.SetSwipeUpCommand(container, swipeCommand);
                }
                else
                {
                    SwipeCommands.SetSwipeDownCommand(container, swipeCommand);
                }
            }
        }

        /// <summary>
        /// Hides or shows snackbar.
        /// </summary>
        private void HideOrShowAnimated()
        {
            // Runs the work through ThreadHelper.RunOnMainThread because every branch changes
            // views in the visual tree.
            ThreadHelper.RunOnMainThread(() =>
            {
                if (IsVisibleAnimated)
                {
                    // Building comes before IsVisible and the animation so that targetHeight and
                    // the container match the current message and buttons.
                    BuildSnackbar();
                    IsVisible = true;
                    PerformShowAnimation();
                }
                else
                {
                    // Hiding does not rebuild; it animates the existing container from the last
                    // targetHeight.
                    PerformHideAnimation();
                }
            });
        }

        private void BuildSnackbar()
        {
            // Drops the previous container so each build starts from fresh views.
            Children.Clear();

            CreateLabel();
            CreateButton();

            // The secondary button exists only when SecondaryButtonText is non-empty; the primary
            // button is then right-aligned next to it.
            var secondaryButtonVisible = SecondaryButtonText.IsNotEmpty();

            if (secondaryButtonVisible)
            {
                button.HorizontalContentAlignment = TextAlignment.End;
                button.HorizontalOptions = LayoutOptions.End;
                CreateSecondaryButton();
            }

            // The container must exist before ConfigureSwipeCommand, which does nothing when it is
            // null.
            CreateContainer();
            ConfigureSwipeCommand();

            // Two buttons give TwoActionSingleLine or TwoAction depending on IsAllInLine; one
            // button gives Small for an estimate of 1 or 2 lines and Large for 3 or more.
            if (secondaryButtonVisible)
            {
                if (IsAllInLine)
                {
                    BuildLayout(SnackBarLayout.TwoActionSingleLine);
                }
                else
                {
                    BuildLayout(SnackBarLayout.TwoAction);
                }
            }
            else if (CalculateLines() < 3)
            {
                BuildLayout(SnackBarLayout.Small);
            }
            else
            {
                BuildLayout(SnackBarLayout.Large);
            }
        }

        private void CreateLabel()
        {
            // Negative tab indexes put the label (-230) before the primary button (-220) and the
            // secondary button (-210) in focus order.
            label = new CustomLabel
            {
                TextColor = Colors.White,
                FontSize = FONT_SIZE,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Message,
                TabIndex = -230,
            };

            AutomationProperties.SetIsInAccessibleTree(label, true);

            if (VisualDesign.IsAndroid)
            {
                // The extra line spacing on Android also affects the height that CalculateLines
                // measures.
                label.LineSpacing = 4;
            }
        }

        private void CreateButton()
        {
            button = new StateButton
            {
                FontSize = FONT_SIZE,
                HorizontalOptions = LayoutOptions.End,
                HorizontalContentAlignment = TextAlignment.End,
                NormalTextColor = Colors.SnackbarButton,
                NormalBackgroundColor = Color.Transparent,
                Text = ButtonText,
                HeightRequest = BUTTON_HEIGHT,
                Command = ButtonCommand,
                Padding = new Thickness(6,0),
                MinimumWidthRequest = 0,
                TabIndex = -220
            };

            AutomationProperties.SetIsInAccessibleTree(button, true);
            // Clicking also hides the bar, in addition to whatever ButtonCommand does.
            button.Clicked += HideAnimated;
            // Medium weight on iOS, regular elsewhere; the secondary button follows the same rule.
            button.FontFamily = VisualDesign.IsiOS ? Fonts.Medium : Fonts.Regular;
        }

        private void CreateSecondaryButton()
        {
            secondaryButton = new StateButton
            {
                FontSize = FONT_SIZE,
                HorizontalContentAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.End,
                NormalTextColor = Colors.SnackbarButton,
                NormalBackgroundColor = Color.Transparent,
                Text = SecondaryButtonText,
                HeightRequest = BUTTON_HEIGHT,
                Command = SecondaryButtonCommand,
                MinimumWidthRequest = 0,
                TabIndex = -210
            };

            AutomationProperties.SetIsInAccessibleTree(secondaryButton, true);
            // Shares the same hide handler as the primary button.
            secondaryButton.Clicked += HideAnimated;
            secondaryButton.FontFamily = VisualDesign.IsiOS ? Fonts.Medium : Fonts.Regular;
        }

        private void CreateContainer()
        {
            container = new StackLayout
            {
                BackgroundColor = Colors.DarkerBlack,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsClippedToBounds = true,
            };
            AutomationProperties.SetIsInAccessibleTree(container, true);
        }

        private int CalculateLines()
        {
            // A label holding one newline measures as two text lines, so half its height is one
            // line height in this font.
            var testLabel = new Label
            {
                Text = System.Environment.NewLine,
                FontSize = label.FontSize,
                FontFamily = label.FontFamily
            };

            var lineHeightRequest = MeasureView(testLabel, VisualDesign.DeviceWidth, VisualDesign.DeviceHeight);
            // The button is measured first because its width reduces the space left for the
            // message.
            var buttonSize = MeasureView(button, VisualDesign.DeviceWidth, VisualDesign.DeviceHeight);
            // Available width is DeviceWidth minus the button width minus 48; for example 375 - 64
            // - 48 = 263.
            var labelSize = MeasureView(label, VisualDesign.DeviceWidth - buttonSize.Request.Width - (PADDING * 2 + COLUMN_SPACING), VisualDesign.DeviceHeight);

            // Keeps the button at least as wide as it measured, so the label cannot squeeze it in
            // the horizontal layout.
            button.MinimumWidthRequest = buttonSize.Request.Width;

            // Label height divided by line height, rounded half away from zero; for example a 40
            // test height gives 20 per line, so a 50-high label gives 2.5 and rounds to 3 (Large),
            // while 45 gives 2.25 and rounds to 2 (Small).
            return (int)Math.Round(labelSize.Request.Height / (lineHeightRequest.Request.Height / 2), MidpointRounding.AwayFromZero);
        }

        private void BuildLayout(SnackBarLayout layout)
        {
            switch (layout)
            {
                case SnackBarLayout.Small:
                    container.Padding = PADDING;
                    container.Orientation = StackOrientation.Horizontal;
                    container.Children.Add(label);
                    container.Children.Add(button);
                    break;
                case SnackBarLayout.Large:
                    container.Padding = LARGE_PADDING;
                    container.Orientation = StackOrientation.Vertical;
                    container.Children.Add(label);
                    container.Children.Add(button);
                    break;
                case SnackBarLayout.TwoActionSingleLine:
                    if (VisualDesign.IsAndroid)
                    {
                      // On Android the single-row layout shrinks all three texts to 12 so they fit
                      // on one line.
                      label.FontSize = 12;
                      button.FontSize = 12;
                      secondaryButton.FontSize = 12;
                    }

                    container.Padding = PADDING;
                    container.Orientation = StackOrientation.Horizontal;
                    container.Children.Add(label);

                    // The secondary button goes first, so the primary button sits at the far
                    // right.
                    container.Children.Add(new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.End,
                        Spacing = 26,
                        Orientation = StackOrientation.Horizontal,
                        Children = { secondaryButton, button }
                    });
                    break;
                case SnackBarLayout.TwoAction:
                    container.Padding = LARGE_PADDING;
                    // Gap between the message and the row of buttons.
                    container.Spacing = ROW_SPACING;
                    container.Orientation = StackOrientation.Vertical;
                    container.Children.Add(label);

                    container.Children.Add(new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.End,
                        Spacing = COLUMN_SPACING,
                        Orientation = StackOrientation.Horizontal,
                        Children = { secondaryButton, button }
                    });
                    break;
            }

            // Increased padding top so snackbar content will start under status bar if needed
            container.Padding = new Thickness(container.Padding.Left, container.Padding.Top + PaddingTop, container.Padding.Right, container.Padding.Bottom);

            // A height of -1 is AbsoluteLayout's auto-size value, so the container takes its own
            // height; flags None keep the bounds in absolute units.
            Children.Add(container);
            SetLayoutBounds(container, new Rectangle(0, 0, VisualDesign.DeviceWidth, -1));
            SetLayoutFlags(container, AbsoluteLayoutFlags.None);

            // The measured height, which already includes PaddingTop, becomes both the bar's
            // HeightRequest and the animation target.
            var request = container.Measure(VisualDesign.DeviceWidth, VisualDesign.DeviceHeight);
            HeightRequest = request.Request.Height;
            WidthRequest = VisualDesign.DeviceWidth;
            targetHeight = HeightRequest;
        }

        private void OnSwipe()
        {
            try
            {
                // Hiding starts before any command runs. The secondary command is preferred if it
                // can execute; otherwise the primary one runs, and both get null as the parameter.
                IsVisibleAnimated = false;
                if (SecondaryButtonCommand?.CanExecute(null) ?? false)
                {
                    SecondaryButtonCommand.Execute(null);
                }
                else if (ButtonCommand?.CanExecute(null) ?? false)
                {
                    ButtonCommand.Execute(null);
                }
            }
            catch (Exception e)
            {
                // Exceptions from the commands are logged and not rethrown; the hide has already
                // been requested by then.
                Log.Error(e);
            }
        }

        private void HideAnimated(object sender, EventArgs e)
        {
            // Serves as the click handler for both buttons, routing through the same property
            // change as other hides.
            IsVisibleAnimated = false;
        }

        private void PerformShowAnimation()
        {
            if (AnimationDirection == AnimationDirection.Down)
            {
                // Anchors the bar first, then grows the container from 0 to targetHeight with
                // cubic easing.
                PrepareForDownAnimation();
                var animation = new SafeAnimation(d => PerformAnimationDownStep(d), 0, targetHeight, Easing.CubicInOut);
                animation.SafeCommit(this, "showAnimatedDown", 1000, 250);
            }
            else
            {
                // Positions the bar at the bottom of the parent, or at its own Y when floating,
                // before growing it.
                PrepareForUpAnimation();
                var animation = new SafeAnimation(d => PerformAnimationUpStep(d), 0, targetHeight, Easing.CubicInOut);
                animation.SafeCommit(this, "showAnimatedUp", 1000, 250);
            }
        }

        private void PerformHideAnimation()
        {
            try
            {
                if (AnimationDirection == AnimationDirection.Down)
                {
                    // Runs the down step in reverse, from targetHeight to 0.
                    var animation = new SafeAnimation(d => PerformAnimationDownStep(d), targetHeight, 0, Easing.CubicInOut);
                    animation.SafeCommit(this, "hideAnimatedDown", 1000, 250, null, (v, b) =>
                    {
                        // Runs when the animation completes: the bar is hidden and Dismissed is
                        // raised.
                        IsVisible = false;
                        Dismissed?.Invoke(this, EventArgs.Empty);
                    });
                }
                else
                {
                    var animation = new SafeAnimation(d => PerformAnimationUpStep(d), targetHeight, 0, Easing.CubicInOut);
                    animation.SafeCommit(this, "hideAnimatedUp", 1000, 250, null, (v, b) =>
                    {
                        IsVisible = false;
                        Dismissed?.Invoke(this, EventArgs.Empty);
                    });
                }
            }
            catch (NullReferenceException ex)
            {
                // If starting the hide throws a NullReferenceException, the error is logged and
                // the bar is hidden at once, still raising Dismissed.
                Log.Error(ex);
                IsVisible = false;
                Dismissed?.Invoke(this, EventArgs.Empty);
            }
        }

        private void PrepareForDownAnimation()
        {
            // Only the width is proportional, so 1 means the full parent width while X, Y and
            // height stay absolute and the current Y is kept.
            SetLayoutBounds(this, new Rectangle(0, Y, 1, targetHeight));
            SetLayoutFlags(this, AbsoluteLayoutFlags.WidthProportional);
        }

        private void PrepareForUpAnimation()
        {
            // If not floating, the bar's bottom edge sits BottomOffset above the parent's bottom;
            // for example 800 - 64 - 50 = 686. If the parent is not a Layout its height counts as
            // 0, which gives a negative Y.
            var startY = IsFloating ? Y : ((Parent as Layout)?.Height ?? 0) - targetHeight - BottomOffset;
            SetLayoutBounds(this, new Rectangle(0, startY, 1, targetHeight));
            SetLayoutFlags(this, AbsoluteLayoutFlags.WidthProportional);
        }

        private void PerformAnimationDownStep(double correction)
        {
            // The container's height follows the animated value while its Y stays the same.
            var containerRectangle = new Rectangle(0, container.Y, VisualDesign.DeviceWidth, correction);
            SetLayoutBounds(container, containerRectangle);

            // The content is shifted up by the part not yet revealed, so the bottom of the content
            // moves with the container's growing edge; for example targetHeight 80 and correction
            // 20 give -60. The clipping container hides the rest.
            label.TranslationY = correction - targetHeight;
            button.TranslationY = correction - targetHeight;

            // The check matches the one in BuildSnackbar, which creates the secondary button only
            // for non-empty text.
            if (SecondaryButtonText.IsNotEmpty())
            {
                secondaryButton.TranslationY = correction - targetHeight;
            }
        }

        private void PerformAnimationUpStep(double correction)
        {
            // The container's top moves to targetHeight - correction, so it grows upward from the
            // bottom of the bar; for example 80 and 30 give Y 50 and height 30. The content is not
            // translated here.
            var containerRectangle = new Rectangle(0, targetHeight - correction, VisualDesign.DeviceWidth, correction);
            SetLayoutBounds(container, containerRectangle);
        }

        private SizeRequest MeasureView(View view, double minWidth, double minHeight)
        {
            // The view is added only for the duration of the measurement and is removed before
            // returning; the two limits are passed to Measure as width and height constraints.
            Children.Add(view);
            var sizeRequest = view.Measure(minWidth, minHeight);
            Children.Remove(view);

            return sizeRequest;
        }
    }
}
