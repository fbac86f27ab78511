/*
 * A grid control with thumb-up and thumb-down Lottie animation views that lets the user pick a
 * rating by tapping one of them. A tap records which view was tapped and runs AnimateRating
 * through a ThrottledCommand whose can-execute check reads isAnimating. AnimateRating passes the
 * choice to the bound RatingCommand. When the choice differs from the last one, it plays the
 * chosen view forward and the earlier view backward. It then raises AnimationEndedCommand;
 * previousValue keeps the last animated choice between taps.
 */
using Lottie.Forms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanveDor.Common;
using Prism.Commands;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThumbRating : Grid
    {
        /// <summary>
        /// The rating sent to this command is true for thumb up and false for thumb down.
        /// </summary>
        public static readonly BindableProperty RatingCommandProperty = BindableProperty.Create("RatingCommand",
                                                                                                typeof(Xamarin.Forms.Command<bool>),
                                                                                                typeof(ThumbRating),
                                                                                                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty AnimationEndedCommandProperty = BindableProperty.Create("AnimationEndedCommand",
                                                                                                typeof(DelegateCommand),
                                                                                                typeof(ThumbRating),
                                                                                                defaultBindingMode: BindingMode.TwoWay);

        public Xamarin.Forms.Command<bool> RatingCommand
        {
            get => (Xamarin.Forms.Command<bool>)GetValue(RatingCommandProperty);
            set => SetValue(RatingCommandProperty, value);
        }

        public DelegateCommand AnimationEndedCommand
        {
            get => (DelegateCommand)GetValue(AnimationEndedCommandProperty);
            set => SetValue(AnimationEndedCommandProperty, value);
        }

        private const int ANIMATION_DURATION = 250;
        private const int CAROUSEL_SAFETY_DELAY = 800;
        private bool? previousValue = null;
        private bool? selectedRating = null;
        private ThrottledCommand animationCommand;
        private bool isAnimating = false;

        public ThumbRating()
        {
			InitializeComponent();

            // The predicate closes over isAnimating, which AnimateRating sets and clears, so taps
            // made while an animation is running are refused.
            animationCommand = new ThrottledCommand(AnimateRating, () => { return !isAnimating; }, null);
        }

        protected void OnAnimationClick(object sender, EventArgs args)
        {
            if (animationCommand.CanExecute(null))
            {
				// Any sender other than thumbUpAnimationView counts as thumb down, so
				// selectedRating becomes false.
				selectedRating = (sender == thumbUpAnimationView);

                animationCommand.Execute(null);
            }
        }

		protected async Task AnimateRating()
        {
            try
            {
                if(RatingCommand?.CanExecute(selectedRating) ?? false)
                {
                    RatingCommand.Execute(selectedRating);
                }

                // Example: previousValue is null and thumb up is tapped, so true differs and the
                // animation runs. A second thumb-up tap skips the animation, but RatingCommand and
                // AnimationEndedCommand still run.
                if(previousValue != selectedRating)
                {
                    isAnimating = true;

                    if (selectedRating ?? false)
                    {
                        ToggleAnimation(thumbUpAnimationView, thumbDownAnimationView);
                    }
                    else
                    {
                        ToggleAnimation(thumbDownAnimationView, thumbUpAnimationView);
                    }

                    await Task.Delay(ANIMATION_DURATION);

                    // Both views are paused after 250 ms, however far their animations have
                    // played.
                    thumbUpAnimationView.PauseAnimation();
                    thumbDownAnimationView.PauseAnimation();

                    previousValue = selectedRating;
                }

                AnimationEndedCommand?.Execute();

                // isAnimating is cleared in the finally block only after this 800 ms wait.
                await Task.Delay(CAROUSEL_SAFETY_DELAY);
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

		private void ToggleAnimation(AnimationView animationViewA, AnimationView animationViewB)
        {
            try
            {
                // This is true only when a different thumb was animated before. On the first tap
                // previousValue is null, so only view A plays. Example: previous true, selected
                // false, so thumb down plays forward and thumb up plays in reverse at speed -1.
                bool isAlreadySelectedAnimation = previousValue != null && (previousValue != selectedRating);

                animationViewA.PauseAnimation();
                animationViewA.Speed = 1;
                animationViewA.PlayAnimation();

                if (isAlreadySelectedAnimation)
                {
                    animationViewB.PauseAnimation();
                    animationViewB.Speed = -1;
                    animationViewB.PlayAnimation();
                }
            }
            catch(Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
