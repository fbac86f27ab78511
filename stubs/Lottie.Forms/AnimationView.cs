// Stands in for Lottie.Forms' AnimationView: the animation's file and play state, and the Clicked event; no drawing.
using System;
using Xamarin.Forms;

namespace Lottie.Forms
{
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(nameof(Animation), typeof(string), typeof(AnimationView));
        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimationView), true);
        public static readonly BindableProperty RepeatCountProperty = BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(AnimationView), 0);
        public static readonly BindableProperty SpeedProperty = BindableProperty.Create(nameof(Speed), typeof(float), typeof(AnimationView), 1f);
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(float), typeof(AnimationView), 0f);
        // Set by the platform view once it has read the animation; nothing reads animation files here, so it stays 0.
        public static readonly BindableProperty DurationProperty = BindableProperty.Create(nameof(Duration), typeof(long), typeof(AnimationView), 0L);
        public static readonly BindableProperty IsAnimatingProperty = BindableProperty.Create(nameof(IsAnimating), typeof(bool), typeof(AnimationView), false);

        public string Animation { get => (string)GetValue(AnimationProperty); set => SetValue(AnimationProperty, value); }
        public bool AutoPlay { get => (bool)GetValue(AutoPlayProperty); set => SetValue(AutoPlayProperty, value); }
        public int RepeatCount { get => (int)GetValue(RepeatCountProperty); set => SetValue(RepeatCountProperty, value); }
        public float Speed { get => (float)GetValue(SpeedProperty); set => SetValue(SpeedProperty, value); }
        public float Progress { get => (float)GetValue(ProgressProperty); set => SetValue(ProgressProperty, value); }
        public long Duration { get => (long)GetValue(DurationProperty); set => SetValue(DurationProperty, value); }
        public bool IsAnimating { get => (bool)GetValue(IsAnimatingProperty); private set => SetValue(IsAnimatingProperty, value); }

        public event EventHandler Clicked;

        /// <summary>
        /// Only raises the IsAnimating flag: Progress never advances, the flag stays set past
        /// RepeatCount and AutoPlay never sets it, unlike Lottie, which plays the frames.
        /// </summary>
        public void PlayAnimation() => IsAnimating = true;

        public void PauseAnimation() => IsAnimating = false;

        // What the platform view calls when the animation is tapped.
        public void InvokeClick() => Clicked?.Invoke(this, EventArgs.Empty);
    }
}
