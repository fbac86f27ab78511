/*
 * Turns a Lottie animation view into a tappable rating star. Each tap passes the star's Rating to
 * RatingCommand, but only when that command accepts the value. Both are bindable properties, so
 * they can be set through bindings.
 */
using System;

using LanveDor.Controls.Effects;

using Lottie.Forms;

using Xamarin.Forms;

namespace LanveDor
{
    public class RatingStar : AnimationView
    {
        public static readonly BindableProperty RatingProperty = BindableProperty.Create("Rating", typeof(int), typeof(RatingStar), 0);

        public int Rating
        {
            get => (int)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        public static readonly BindableProperty RatingCommandProperty = BindableProperty.Create("RatingCommand", typeof(Command<int>), typeof(RatingStar), default);

        public Command<int> RatingCommand
        {
            get => (Command<int>)GetValue(RatingCommandProperty);
            set => SetValue(RatingCommandProperty, value);
        }


        public RatingStar()
        {
            Clicked += Handle_OnClick;

            // Merge paths are switched on through the attached property, and the Lottie effect is
            // then added to the view's effects.
            LottieEffect.SetEnableMergePathsForKitKatAndAbove(this, true);
            Effects.Add(new LottieEffect());
        }


        private void Handle_OnClick(object sender, EventArgs e)
        {
            // Comparing with true turns a null command into false, so a tap does nothing while no
            // command is set.
            if (RatingCommand?.CanExecute(Rating) == true)
            {
                RatingCommand?.Execute(Rating);
            }
        }
    }
}
