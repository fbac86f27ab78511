/*
 * Declares two attached ICommand properties, SwipeDownCommand and SwipeUpCommand, which can be set
 * on any BindableObject through their static Get and Set pairs. Both share one change callback.
 * The first time a command is assigned to a View, that callback attaches a
 * Controls.Effects.SwipeEffect to it.
 */
using System.Windows.Input;
using LanveDor.Extensions;

using Xamarin.Forms;

namespace LanveDor
{
    public static class SwipeCommands
    {
        public static readonly BindableProperty SwipeDownCommandProperty =
            BindableProperty.Create("SwipeDownCommand",
                                    typeof(ICommand),
                                    typeof(SwipeCommands),
                                    propertyChanged: OnSwipeCommandChanged);

        public static ICommand GetSwipeDownCommand(BindableObject view) =>
            (ICommand)view.GetValue(SwipeDownCommandProperty);

        public static void SetSwipeDownCommand(BindableObject view, ICommand value) =>
            view.SetValue(SwipeDownCommandProperty, value);


        public static readonly BindableProperty SwipeUpCommandProperty =
            BindableProperty.Create("SwipeUpCommand",
                                    typeof(ICommand),
                                    typeof(SwipeCommands),
                                    propertyChanged: OnSwipeCommandChanged);

        public static ICommand GetSwipeUpCommand(BindableObject view) =>
            (ICommand)view.GetValue(SwipeUpCommandProperty);

        public static void SetSwipeUpCommand(BindableObject view, ICommand value) =>
            view.SetValue(SwipeUpCommandProperty, value);

        /// <summary>
        /// Both properties route here. If SwipeDownCommand and then SwipeUpCommand are set on one
        /// view, the effect is added once, because the second call fails the None check on Effects.
        /// </summary>
        static void OnSwipeCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            View view = bindable as View;

            // Returns early for a null or non-command value, or for a BindableObject that is not a
            // View. Clearing a command therefore leaves an already attached effect in place.
            if (newValue is not ICommand || view is null) return;

            if (view.Effects.None(x => x is Controls.Effects.SwipeEffect))
            {
                view.Effects.Add(new Controls.Effects.SwipeEffect());
            }
        }
    }
}
