/*
 * Code-behind for a page whose total-earnings panel slides away when the user scrolls down and
 * returns when they scroll up, while the scroll view's background changes with the offset. Each
 * new ScrollY value recolours the background and, while the panel is visible, is compared with the
 * last offset to choose a direction.
 */
using System.CodeDom.Compiler;
using System.Threading.Tasks;
using LanveDor.Controls;
using LanveDor.Extensions;
using LanveDor.Utils;
using LanveDor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlFilePath("Views/ReferralsPage.xaml")]
	public partial class ReferralsPage : BasePage
	{
        private const string ANIMATION_NAME = "animation";
        /// <summary>
        /// True while the panel is shown or sliding in, so a slide in the same direction is never
        /// restarted.
        /// </summary>
        bool isPresentingTotalEarnings = true;
		private SafeAnimation animation;
        double scrollY;
        public double ScrollY
        {
            get => scrollY;
            set
            {
                scrollY = value;
                SetSafeAreaColor(value);

                if (totalEarningsView.IsVisible)
                    ShowHideTotalEarnings(value);
            }
        }
        /// <summary>
        /// Last accepted offset, used only to work out the direction; offsets rejected in
        /// ShowHideTotalEarnings do not update it.
        /// </summary>
        private double currentScrollPosition;
        
		public ReferralsPage()
		{
			InitializeComponent();
			Xamarin.Forms.NavigationPage.SetBackButtonTitle(this, string.Empty);
            totalEarningsView.ApplySafeArea(UiExtensions.Direction.Bottom, true);
		}

        void ShowHideTotalEarnings(double y)
        {
            // Prevent bouncing effect from presenting the total earnings view
            var maxYOffset = scrollView.ContentSize.Height - scrollView.Bounds.Size.Height;
            // && binds tighter than ||: with content 1000 and viewport 800, maxYOffset is 200, so
            // y = 230 is ignored; if content fits the viewport, only negative offsets are ignored.
            if (maxYOffset > 0 && y > maxYOffset || y < 0)
                return;

            // An unchanged offset counts as scrolling up.
            var isScrollingDown = y - currentScrollPosition > 0;
            currentScrollPosition = y;

            if (isScrollingDown && isPresentingTotalEarnings)
                SlideOut();
            else if (!isScrollingDown && !isPresentingTotalEarnings)
                SlideIn();
        }

        async Task SlideOut()
        {
            totalEarningsView.AbortAnimation(ANIMATION_NAME);
            isPresentingTotalEarnings = false;
            // Starts from the current TranslationY so an aborted slide continues smoothly, and
            // moves the panel by its height plus both margins.
            animation = new SafeAnimation(SlideInOut, totalEarningsView.TranslationY,
                totalEarningsView.Height + totalEarningsView.Margin.Bottom + totalEarningsView.Margin.Top, Easing.CubicInOut);
            animation.SafeCommit(this, ANIMATION_NAME, length: 250);
        }

        async Task SlideIn()
        {
            totalEarningsView.AbortAnimation(ANIMATION_NAME);
            isPresentingTotalEarnings = true;
            animation = new SafeAnimation(SlideInOut, totalEarningsView.TranslationY, 0, Easing.CubicInOut);
            animation.SafeCommit(this, ANIMATION_NAME, length: 250);
        }

        void SlideInOut(double d) => totalEarningsView.TranslationY = d;

        /// <summary>
        /// Offsets at or above the top (zero or below) get the brand colour, and all others get
        /// white.
        /// </summary>
        void SetSafeAreaColor(double value)
            => scrollView.BackgroundColor = value <= 0 ? Colors.PrimaryBrand : Colors.White;

    }
}
