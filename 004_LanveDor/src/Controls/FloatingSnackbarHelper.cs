/*
 * Links a header effect to scrolling. As the ScrollView scrolls, the bar background fades in and
 * the gradient fades out by the same amount, while the floating snackbar moves up with the content
 * until it stops under the bar. By default the fade runs between scroll 160 and 240. While the
 * snackbar is visible and has a height, SetFloatingSnackbarPosition moves that window to start at
 * 0, and it restores the defaults otherwise. Scroll events and HeightRequest changes both go
 * through that method.
 */
using Xamarin.Forms;

namespace LanveDor.Controls
{
    public class FloatingSnackbarHelper
    {
        /// <summary>
        /// The snackbar's bottom edge sits at this Y, because its top is placed at this value minus
        /// its height.
        /// </summary>
        double FLOATING_SNACKBAR_INITIAL_Y = 202.0;
        GradientContentView gradient;

        double MaxScroll { get; set; }

        double StartsFadingY { get; set; } = 160.0;
        double MaxFadingY { get; set; } = 240.0;

        const double INITIAL_STARTS_FADING_Y = 160;
        const double INITIAL_MAX_FADING_Y = 240;

        readonly ScrollView scrollView;
        readonly Snackbar floatingSnackbar;
        readonly AbsoluteLayout barBackground;

        public FloatingSnackbarHelper(ScrollView scrollView, Snackbar floatingSnackbar, AbsoluteLayout barBackground, GradientContentView gradient, double floatingSnackbarInitialY = 202.0)
        {
            FLOATING_SNACKBAR_INITIAL_Y = floatingSnackbarInitialY;
            MaxScroll = MaxFadingY - StartsFadingY;
            this.scrollView = scrollView;
            this.floatingSnackbar = floatingSnackbar;
            this.barBackground = barBackground;

            this.scrollView.Scrolled += OnScrolled;
            this.floatingSnackbar.PropertyChanged += OnFloatingSnackbarPropertyChanged;
            this.gradient = gradient;

            SetFloatingSnackbarPosition();
        }

        void SetFloatingSnackbarPosition(double scrollY = 0)
        {
            // HeightRequest is -1 while unset, so it counts here as zero height and leaves the
            // fade window at its defaults.
            var floatingSnackbarHeight = floatingSnackbar.HeightRequest > -1 ? floatingSnackbar.HeightRequest : 0;
            var floatingSnackbarY = FLOATING_SNACKBAR_INITIAL_Y - floatingSnackbarHeight;
            if (floatingSnackbarHeight > 0 && floatingSnackbar.IsVisible)
            {
                // Once StartsFadingY is 0 this subtraction changes nothing, so repeated calls keep
                // the shifted window. Example: with initial Y 202 and height 50 the top is 152,
                // and the window becomes min(240 - 160, 152) = 80, starting at 0.
                MaxFadingY -= StartsFadingY;
                MaxFadingY = System.Math.Min(MaxFadingY, floatingSnackbarY);
                StartsFadingY = 0;
                MaxScroll = MaxFadingY;

                // With a bar height of 60, a scroll of 100 gives max(52, 60) = 60, which pins the
                // snackbar just under the bar.
                floatingSnackbarY = System.Math.Max(floatingSnackbarY - scrollY, barBackground.Height);
            }
            else
            {
                MaxFadingY = INITIAL_MAX_FADING_Y;
                StartsFadingY = INITIAL_STARTS_FADING_Y;
                MaxScroll = MaxFadingY - StartsFadingY;
            }

            AbsoluteLayout.SetLayoutBounds(floatingSnackbar, new Rectangle(0, floatingSnackbarY, VisualDesign.DeviceWidth, floatingSnackbar.HeightRequest));
        }

        void OnFloatingSnackbarPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.HeightRequestProperty.PropertyName)
            {
                // Repositions as if at scroll 0, not at the current offset.
                SetFloatingSnackbarPosition();
            }
        }

        void OnScrolled(object sender, ScrolledEventArgs e)
        {
            if (e.ScrollY > MaxFadingY)
            {
                barBackground.Opacity = 1;
            }
            else if (e.ScrollY > StartsFadingY)
            {
                barBackground.Opacity = GetOpacityFromScrollY(e.ScrollY);
            }
            else if (barBackground.Opacity > 0)
            {
                barBackground.Opacity = 0;
            }

            // The thresholds used above come from the previous positioning call, and the call
            // below may change them for the next event.
            gradient.Opacity = 1 - barBackground.Opacity;
            SetFloatingSnackbarPosition(e.ScrollY);
        }

        double GetOpacityFromScrollY(double scrollY)
        {
            if (StartsFadingY > 0)
            {
                return ((scrollY - StartsFadingY) / MaxScroll);
            }
            else
            {
                /**
                 * when slices * hitting screen, we don't have StartsFadingY > 0
                 * so cannot calculate MaxScroll we need dynamicaly
                 * -x == maxFadingY
                 * x == startsFadingY
                 * if animation needs to move to top it means it has height + r padding (?) so that it cannot fill full bar
                 * so on the 0 they should be above each other so we need
                 * -startsFadingY + heightOfAnimation == maxFadingY
                 * */
                var newMaxScroll = FLOATING_SNACKBAR_INITIAL_Y - floatingSnackbar.HeightRequest - barBackground.Height;
                // Example: initial Y 202, height 50 and bar height 60 give 92. A scroll of 46 then
                // gives 0.5, and a scroll of 92 gives 1, which is the offset where the snackbar
                // top meets the bar's bottom.
                return scrollY / newMaxScroll;
            }
        }
    }
}
