/*
 * Wraps a CustomEntry with a title label and an error icon in a vertical stack. Each bindable
 * property of its own is forwarded to the matching property of the inner controls, through
 * bindings whose source is the ValidationEntry itself. Text and HasError are two-way at both ends,
 * so changes made inside the CustomEntry flow back out to the page's bindings. Title, Placeholder,
 * Keyboard, MaxLength, ValidationFunction and Mask only flow inward.
 */
using System;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// A titled entry of a form: the title above, the entry below; the entry shows red text and an alert icon while HasError is set.
    /// </summary>
    public class ValidationEntry : StackLayout
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(ValidationEntry));
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// TwoWay by default, so a page that binds Text gets the user's typing back without asking
        /// for a mode.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ValidationEntry), defaultBindingMode: BindingMode.TwoWay);
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ValidationEntry));
        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(ValidationEntry), Keyboard.Default);
        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        /// <summary>
        /// int.MaxValue as the default leaves the entry without a length limit until a page sets
        /// one.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(ValidationEntry), int.MaxValue);
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        /// <summary>
        /// Declared TwoWay as well, so a page can both set an error and read one that the inner
        /// entry sets.
        /// </summary>
        public static readonly BindableProperty HasErrorProperty = BindableProperty.Create(nameof(HasError), typeof(bool), typeof(ValidationEntry), false, BindingMode.TwoWay);
        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        /// <summary>
        /// The function is never called here; it is only passed on to the CustomEntry's own
        /// ValidationFunction property.
        /// </summary>
        public static readonly BindableProperty ValidationFunctionProperty = BindableProperty.Create(nameof(ValidationFunction), typeof(Func<string, bool>), typeof(ValidationEntry));
        public Func<string, bool> ValidationFunction
        {
            get { return (Func<string, bool>)GetValue(ValidationFunctionProperty); }
            set { SetValue(ValidationFunctionProperty, value); }
        }

        /// <summary>
        /// The Effect is handed to the CustomEntry through a binding, not added to this layout's
        /// own Effects.
        /// </summary>
        public static readonly BindableProperty MaskProperty = BindableProperty.Create(nameof(Mask), typeof(Effect), typeof(ValidationEntry));
        public Effect Mask
        {
            get { return (Effect)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        public CustomLabel TitleLabel { get; }

        public CustomEntry Entry { get; }

        public ValidationEntry()
        {
            // Zero spacing stacks the three children with no gap between them.
            Spacing = 0;
            TitleLabel = new CustomLabel { TextColor = Colors.Black54, FontSize = 12 };
            // Bindings with source: this read this control's own properties, so they work whatever
            // BindingContext the page gives the ValidationEntry.
            TitleLabel.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

            Entry = new CustomEntry { ReturnKeyType = Common.ReturnKeyType.Done };
            Entry.SetBinding(InputView.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            Entry.SetBinding(InputView.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            Entry.SetBinding(InputView.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
            Entry.SetBinding(InputView.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
            Entry.SetBinding(CustomEntry.HasErrorProperty, new Binding(nameof(HasError), BindingMode.TwoWay, source: this));
            Entry.SetBinding(CustomEntry.ValidationFunctionProperty, new Binding(nameof(ValidationFunction), source: this));
            Entry.SetBinding(CustomEntry.MaskProperty, new Binding(nameof(Mask), source: this));
            // The trigger also binds to this control. When HasError turns false again, the trigger
            // restores the entry's earlier TextColor.
            Entry.Triggers.Add(new DataTrigger(typeof(CustomEntry))
            {
                Binding = new Binding(nameof(HasError), source: this),
                Value = true,
                Setters = { new Setter { Property = InputView.TextColorProperty, Value = Colors.Red } }
            });

            // The app's field-error mark (as its other entries show it): an alert icon read out as "check your input".
            var errorIcon = new Image { Source = "alert" };
            // IsVisible follows HasError directly, so the icon is not laid out in the stack while
            // there is no error.
            errorIcon.SetBinding(IsVisibleProperty, new Binding(nameof(HasError), source: this));
            // The accessible name comes from the InputError resource string. The icon is placed in
            // the accessibility tree so that screen readers reach it even though it is only an
            // image.
            AutomationProperties.SetName(errorIcon, Common.ResourceHelper.GetString("InputError"));
            AutomationProperties.SetIsInAccessibleTree(errorIcon, true);

            // The order of adding sets the vertical order: title, then entry, then the error icon
            // below the entry.
            Children.Add(TitleLabel);
            Children.Add(Entry);
            Children.Add(errorIcon);
        }
    }
}
