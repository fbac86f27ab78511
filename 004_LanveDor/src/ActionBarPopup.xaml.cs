/*
 * A Xamarin.Forms view that slides and fades itself in or out whenever IsShowing changes. A change
 * to IsShowing, whether set directly or from the close tap, first places the chevron from
 * ChevronAnchor and then runs TogglePopup. Showing works out a start offset and a slide distance
 * from AnchorElement and the chevron state. Hiding either slides the view past the parent's bottom
 * edge (IsActionBar) or back to the start offset that showing stored in initialTranslationY. A
 * toggle that arrives while an animation runs is dropped, not queued.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Extensions;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class ActionBarPopup : ContentView
    {
        /// <summary>
        /// Milliseconds for both slides and the fade-in; the fade-outs use 350 instead.
        /// </summary>
        private const uint TRANSITION_LENGTH = 300;
        private const uint CHEVRON_WIDTH = 16;

        public bool IsActionBar
        {
            get => (bool)GetValue(IsActionBarProperty);
            set => SetValue(IsActionBarProperty, value);
        }

        public bool IsShowing
        {
            get => (bool) GetValue(IsShowingProperty);
            set => SetValue(IsShowingProperty, value);
        }

        public double ChevronX
        {
            get => (double) GetValue(ChevronXProperty);
            set => SetValue(ChevronXProperty, value);
        }

        public double ChevronTranslationY
        {
            get => (double) GetValue(ChevronTranslationYProperty);
            set => SetValue(ChevronTranslationYProperty, value);
        }

        public bool HasCloseButton
        {
            get => (bool) GetValue(HasCloseButtonProperty);
            set => SetValue(HasCloseButtonProperty, value);
        }

        public bool HasChevron
        {
            get => (bool) GetValue(HasChevronProperty);
            set => SetValue(HasChevronProperty, value);
        }

        /// <summary>
        /// Read by AnimateIn whenever HasChevron is true, so it must be set before showing in that
        /// case.
        /// </summary>
        public VisualElement AnchorElement{ get; set; }

        /// <summary>
        /// On every IsShowing change, whether this is null decides HasChevron, overriding any value
        /// set directly.
        /// </summary>
        public VisualElement ChevronAnchor { get; set; }

        public double InitialYOffsetHint
        {
            get => (double) GetValue(InitialYOffsetHintProperty);
            set => SetValue(InitialYOffsetHintProperty, value);
        }

        /// <summary>
        /// Start offset of the slide-in, reused as the end offset of DismissPopup.
        /// </summary>
        private double initialTranslationY;

        /// <summary>
        /// Guards TogglePopup so overlapping animations cannot start.
        /// </summary>
        private bool isAnimating;

        public static readonly BindableProperty IsActionBarProperty = BindableProperty.Create(nameof(IsActionBar),
            typeof(bool), typeof(ActionBarPopup), false);

        public static readonly BindableProperty IsShowingProperty = BindableProperty.Create(nameof(IsShowing),
                typeof(bool), typeof(ActionBarPopup), false, BindingMode.OneWay,
                propertyChanged: IsShowingPropertyChanged);

        public static readonly BindableProperty ChevronXProperty = BindableProperty.Create(nameof(ChevronX), typeof(double), typeof(ActionBarPopup), (double)0);

        public static readonly BindableProperty ChevronTranslationYProperty =
                BindableProperty.Create(nameof(ChevronTranslationY), typeof(double), typeof(ActionBarPopup), (double)0);

        public static readonly BindableProperty InitialYOffsetHintProperty =
            BindableProperty.Create(nameof(InitialYOffsetHint), typeof(double), typeof(ActionBarPopup), (double)0);

        public static readonly BindableProperty HasCloseButtonProperty =
            BindableProperty.Create(nameof(HasCloseButton), typeof(bool), typeof(ActionBarPopup), true);

        public static readonly BindableProperty HasChevronProperty =
            BindableProperty.Create(nameof(HasChevron), typeof(bool), typeof(ActionBarPopup), false);

        public ActionBarPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hiding goes through IsShowingPropertyChanged like any other change.
        /// </summary>
        protected void OnCloseTapped(object sender, EventArgs e)
        {
            IsShowing = false;
        }

        private static void IsShowingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as ActionBarPopup;
            if (newValue is bool)
            {
                view.SetChevronPosition();
                view.TogglePopup();
            }
        }

        private void SetChevronPosition()
        {
            if (ChevronAnchor != null)
            {
                HasChevron = true;
                // Centres on the anchor plus 8, e.g. anchor X 100 and width 40 give 128.
                this.ChevronX = ChevronAnchor.X + ChevronAnchor.Width / 2 + 8;
                this.ChevronTranslationY = VisualDesign.HasSafeAreas ? -2 : -1;
            }
            else
            {
                HasChevron = false;
            }
        }

        /// <summary>
        /// Errors are logged here because an async void method has no caller to receive them.
        /// </summary>
        public async void TogglePopup()
        {
            if (isAnimating)
                return;

            isAnimating = true;

            try
            {
                if (IsShowing)
                {
                    await AnimateIn();
                }
                else
                {
                    if (IsActionBar)
                    {
                        await DismissToBottom();
                    }
                    else
                    {
                        await DismissPopup();
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                isAnimating = false;
            }
        }

        private async Task DismissToBottom()
        {
            var parent = Parent as VisualElement;
            // Slides the view down by the gap to the parent's bottom: parent height 800 and Y 600
            // give 200.
            var distance = parent.Height - Y;

            // The fade is not awaited, so it runs alongside the slide.
            this.SafeFadeTo(0, 350, Easing.SinInOut);

            await this.SafeTranslateTo(0, distance, TRANSITION_LENGTH, Easing.SinInOut, () => { IsVisible = false; });
        }

        private async Task DismissPopup()
        {
            this.SafeFadeTo(0, 350, Easing.SinInOut);

            // If the view was never shown, initialTranslationY is still 0.
            await this.SafeTranslateTo(0, initialTranslationY, TRANSITION_LENGTH, Easing.SinInOut, () =>
            {
                IsVisible = false;
            });
        }

        private async Task AnimateIn()
        {
            double distance = 0;

            // Chevron case: start so the view's bottom sits half the anchor's height below the
            // anchor's top. With anchor Y 700 and height 50, view Y 300 and height 200, the start
            // is 700 - 300 - 200 + 25 = 225.
            if (HasChevron)
            {
                distance = AnchorElement.Height / 2;

                // Computed only once, while still 0, so later layout changes are not picked up.
                if (initialTranslationY == 0)
                {
                    initialTranslationY = (AnchorElement.Y - Y - Height) + distance;
                }

                // With anchor TranslationY 0 and Margin.Bottom 10, the distance becomes 35, so the
                // slide ends at 190.
                distance +=  -AnchorElement.TranslationY + Margin.Bottom;
            }
            else
            {
                // No chevron: start one height below and rise by that height, e.g. 120 down to 0.
                // This is recomputed on each show.
                distance = Height;
                this.initialTranslationY = distance;
            }

            distance += InitialYOffsetHint;

            // The view is made transparent and moved to its start offset before it becomes
            // visible, so it never shows at its old position.
            this.Opacity = 0;
            this.TranslationY = initialTranslationY;
            this.IsVisible = true;

            this.SafeFadeTo(1, TRANSITION_LENGTH, Easing.SinInOut);

            await this.SafeTranslateTo(0, TranslationY - distance, TRANSITION_LENGTH, Easing.SinInOut);

        }
    }
}
