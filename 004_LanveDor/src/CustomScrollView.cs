/*
 * Extends ScrollView with two bindable command slots, one for a downward swipe and one for an
 * upward swipe. Both default to null and bind one way; nothing in this class detects swipes or
 * executes either command, it only stores them.
 */
using Prism.Commands;
using Xamarin.Forms;

namespace LanveDor
{
    public class CustomScrollView :ScrollView
    {
        public static readonly BindableProperty SwipeDownCommandProperty = BindableProperty.Create(
            "SwipeDownCommand",
            typeof(DelegateCommand),
            typeof(CustomScrollView),
            null,
            BindingMode.OneWay);

        public DelegateCommand SwipeDownCommand
        {
            set => SetValue(SwipeDownCommandProperty, value);
            get => (DelegateCommand) GetValue(SwipeDownCommandProperty);
        }

        public static readonly BindableProperty SwipeUpCommandProperty = BindableProperty.Create(
            "SwipeUpCommand",
            typeof(DelegateCommand),
            typeof(CustomScrollView),
            null,
            BindingMode.OneWay);

        public DelegateCommand SwipeUpCommand
        {
            set => SetValue(SwipeUpCommandProperty, value);
            get => (DelegateCommand)GetValue(SwipeUpCommandProperty);
        }
    }
}
