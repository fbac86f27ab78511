/*
 * The survey's rating step as a layout; its only code is a bindable command property that is
 * passed on to SwipeCommands.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace LanveDor.Views
{
    public partial class SurveyPageStep1 : StackLayout
    {
        /// <summary>
        /// Each new value, whether set from a binding or from code, is handed to
        /// SwipeCommands.SetSwipeUpCommand for this layout; the default value is null.
        /// </summary>
        public static readonly BindableProperty SwipeUpCommandProperty = BindableProperty.Create(nameof(SwipeUpCommand), typeof(ICommand), typeof(SurveyPageStep1),
            propertyChanged: (bindable, oldValue, newValue) => SwipeCommands.SetSwipeUpCommand(bindable, (ICommand)newValue));

        /// <summary>
        /// Runs when the user swipes the rating step up (to the follow-up questions).
        /// </summary>
        public ICommand SwipeUpCommand
        {
            get => (ICommand)GetValue(SwipeUpCommandProperty);
            set => SetValue(SwipeUpCommandProperty, value);
        }

        public SurveyPageStep1()
        {
            InitializeComponent();
        }
    }
}
