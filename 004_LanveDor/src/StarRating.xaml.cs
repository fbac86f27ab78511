/*
 * Animates a row of five Lottie star views when a RatingStar raises the handler, so the lit stars
 * match the tapped rating. AnimateRating first plays stars above the new rating in reverse, then
 * plays newly reached stars forward, with a short pause between stars. It then waits for one
 * animation's length and runs AnimationEndedCommand. The isAnimating flag and previousRatingIndex
 * carry state between taps.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Common;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class StarRating : Grid
    {
        public static readonly BindableProperty AnimationEndedCommandProperty =
            BindableProperty.Create(
                propertyName: "AnimationEndedCommand",
                returnType: typeof(Prism.Commands.DelegateCommand),
                declaringType: typeof(RatingStar),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        private const int NEXT_ANIMATION_DELAY = 100;
        private const int DEFAULT_ANIMATION_DURATION = 250;
        private const int UNSELECTED_RATING = -1;

        /// <summary>
        /// Indexed by rating minus one, so rating 1 maps to view 0.
        /// </summary>
        private readonly Lottie.Forms.AnimationView[] animationViews;

        private bool isAnimating = false;
        /// <summary>
        /// Holds the index last played forward; -1 means no star is lit yet.
        /// </summary>
        private int previousRatingIndex = UNSELECTED_RATING;

        public Prism.Commands.DelegateCommand AnimationEndedCommand
        {
            get { return (Prism.Commands.DelegateCommand)GetValue(AnimationEndedCommandProperty); }
            set { SetValue(AnimationEndedCommandProperty, value); }
        }

        public StarRating()
        {
            InitializeComponent();

            animationViews = new Lottie.Forms.AnimationView[] { animationView1, animationView2, animationView3, animationView4, animationView5 };
        }

        protected async void AnimateRating(object sender, EventArgs args)
        {
            // Taps that arrive while a sequence runs are dropped, not queued.
            if (isAnimating)
            {
                return;
            }

            isAnimating = true;

            try
            {
                int selectedIndex = (sender as RatingStar).Rating - 1;

                // From index 3, tapping rating 2 gives selectedIndex 1: the reverse loop runs for
                // 3 and 2, and the forward loop starts at 4 and does nothing.
                int firstIndexToPlay = previousRatingIndex > UNSELECTED_RATING ? previousRatingIndex + 1 : 0;

                // Runs from the highest lit star downward and does nothing when the rating rises.
                for (int i = previousRatingIndex; i > selectedIndex; i--)
                {
                    animationViews[i].PauseAnimation();
                    animationViews[i].Speed = -1;
                    animationViews[i].PlayAnimation();
                    await Task.Delay(NEXT_ANIMATION_DELAY);
                }

                for (int i = firstIndexToPlay; i <= selectedIndex; i++)
                {
                    animationViews[i].PauseAnimation();
                    animationViews[i].Speed = 1;
                    animationViews[i].PlayAnimation();
                    await Task.Delay(NEXT_ANIMATION_DELAY);
                }

                previousRatingIndex = selectedIndex;

                // When the view reports a duration of zero, the wait uses 250 ms instead.
                int totalAnimationDuration = (int)animationViews[selectedIndex].Duration;
                await Task.Delay(totalAnimationDuration == 0 ? DEFAULT_ANIMATION_DURATION : totalAnimationDuration);

                AnimationEndedCommand?.Execute();
            }
            catch (Exception exception)
            {
                Log.Error(exception);
            }
            finally
            {
                isAnimating = false;
            }
        }
    }
}
