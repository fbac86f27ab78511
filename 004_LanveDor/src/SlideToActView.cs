using System;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// A track with a thumb the user slides to the end to confirm an action; the fill bar grows behind the thumb.
    /// Without pan gestures here, a tap on the view stands for the completed slide.
    /// </summary>
    public class SlideToActView : AbsoluteLayout
    {
        public static readonly BindableProperty ThumbProperty = BindableProperty.Create(nameof(Thumb), typeof(View), typeof(SlideToActView), propertyChanged: OnPartChanged);
        public View Thumb
        {
            get { return (View)GetValue(ThumbProperty); }
            set { SetValue(ThumbProperty, value); }
        }

        public static readonly BindableProperty TrackBarProperty = BindableProperty.Create(nameof(TrackBar), typeof(View), typeof(SlideToActView), propertyChanged: OnPartChanged);
        public View TrackBar
        {
            get { return (View)GetValue(TrackBarProperty); }
            set { SetValue(TrackBarProperty, value); }
        }

        public static readonly BindableProperty FillBarProperty = BindableProperty.Create(nameof(FillBar), typeof(View), typeof(SlideToActView), propertyChanged: OnPartChanged);
        public View FillBar
        {
            get { return (View)GetValue(FillBarProperty); }
            set { SetValue(FillBarProperty, value); }
        }

        public event EventHandler SlideCompleted;

        public SlideToActView()
        {
            // A tap stands for a full slide: the thumb jumps to the end, SlideCompleted is raised
            // and the thumb goes back to the start.
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Slide(1)) });
        }

        /// <summary>
        /// Moves the thumb to the given part of the track (0..1); at the end the action is confirmed and the thumb goes back.
        /// </summary>
        public void Slide(double progress)
        {
            // Out-of-range input is clamped, so 1.4 completes like 1 and -0.2 acts as 0.
            progress = Math.Max(0, Math.Min(1, progress));
            if (FillBar != null)
            {
                SetLayoutBounds(FillBar, new Rectangle(0, 0, progress, 1));
            }
            if (Thumb != null)
            {
                // With a proportional X, 0 is the left edge and 1 the right edge minus the thumb's
                // own width. On a 300-wide track with a 60-wide thumb, 0.5 puts the thumb at 120.
                SetLayoutBounds(Thumb, new Rectangle(progress, 0, -1, 1));
            }
            if (progress >= 1)
            {
                SlideCompleted?.Invoke(this, EventArgs.Empty);
                // The reset passes 0, so this recursion stops after one level.
                Slide(0);
            }
        }

        private static void OnPartChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (SlideToActView)bindable;
            if (oldValue is View oldPart)
            {
                view.Children.Remove(oldPart);
            }
            if (newValue is View newPart)
            {
                SetLayoutFlags(newPart, AbsoluteLayoutFlags.All);
                // A new part first fills the whole view; Arrange then reshapes the fill bar and
                // the thumb.
                SetLayoutBounds(newPart, new Rectangle(0, 0, 1, 1));
                view.Children.Add(newPart);
            }
            view.Arrange();
        }

        // The track at the back, then the fill bar, then the thumb on top.
        private void Arrange()
        {
            // Raising each part in turn leaves the last one raised on top, so the order from back
            // to front is track, fill bar, thumb.
            foreach (var part in new[] { TrackBar, FillBar, Thumb })
            {
                if (part != null)
                {
                    RaiseChild(part);
                }
            }
            if (FillBar != null)
            {
                SetLayoutBounds(FillBar, new Rectangle(0, 0, 0, 1));
            }
            if (Thumb != null)
            {
                SetLayoutFlags(Thumb, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.HeightProportional);
                SetLayoutBounds(Thumb, new Rectangle(0, 0, -1, 1));
            }
        }
    }
}
