/*
 * Extends the platform entry with four behaviours: return-key navigation, validation when focus is
 * lost, a replaceable mask effect, and focus driven by the view model. The constructor hooks
 * Completed and Unfocused, so these handlers run for every instance. The Mask and ForcedFocus
 * callbacks act only when their bound values change. BorderWidth and PaddingEnd are only stored
 * here, for a renderer to read.
 */
using System;
using System.Windows.Input;
using LanveDor.Common;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// The app's entry: the return key moves to the Next entry or runs DoneCommand, a Mask effect formats the text,
    /// ValidationFunction sets HasError when the entry loses focus, and ForcedFocus focuses it from the view model.
    /// </summary>
    public class CustomEntry : Entry
    {
        public static readonly BindableProperty ReturnKeyTypeProperty = BindableProperty.Create(nameof(ReturnKeyType), typeof(ReturnKeyType), typeof(CustomEntry), ReturnKeyType.Default);
        public ReturnKeyType ReturnKeyType
        {
            get { return (ReturnKeyType)GetValue(ReturnKeyTypeProperty); }
            set { SetValue(ReturnKeyTypeProperty, value); }
        }

        /// <summary>
        /// Next is used only when ReturnKeyType is Next; if no Next is set, pressing return does
        /// nothing.
        /// </summary>
        public static readonly BindableProperty NextProperty = BindableProperty.Create(nameof(Next), typeof(VisualElement), typeof(CustomEntry));
        public VisualElement Next
        {
            get { return (VisualElement)GetValue(NextProperty); }
            set { SetValue(NextProperty, value); }
        }

        public static readonly BindableProperty DoneCommandProperty = BindableProperty.Create(nameof(DoneCommand), typeof(ICommand), typeof(CustomEntry));
        public ICommand DoneCommand
        {
            get { return (ICommand)GetValue(DoneCommandProperty); }
            set { SetValue(DoneCommandProperty, value); }
        }

        /// <summary>
        /// HasError binds two-way, so the result that validation sets on unfocus flows back to the
        /// view model.
        /// </summary>
        public static readonly BindableProperty HasErrorProperty = BindableProperty.Create(nameof(HasError), typeof(bool), typeof(CustomEntry), false, BindingMode.TwoWay);
        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        /// <summary>
        /// A true return means the text is valid; HasError receives its negation.
        /// </summary>
        public static readonly BindableProperty ValidationFunctionProperty = BindableProperty.Create(nameof(ValidationFunction), typeof(Func<string, bool>), typeof(CustomEntry));
        public Func<string, bool> ValidationFunction
        {
            get { return (Func<string, bool>)GetValue(ValidationFunctionProperty); }
            set { SetValue(ValidationFunctionProperty, value); }
        }

        /// <summary>
        /// Setting Mask adds the effect to Effects, and replacing it removes the previous one
        /// first, so this property attaches at most one mask at a time.
        /// </summary>
        public static readonly BindableProperty MaskProperty = BindableProperty.Create(nameof(Mask), typeof(Effect), typeof(CustomEntry), propertyChanged: OnMaskChanged);
        public Effect Mask
        {
            get { return (Effect)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(float), typeof(CustomEntry), 1f);
        public float BorderWidth
        {
            get { return (float)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public static readonly BindableProperty PaddingEndProperty = BindableProperty.Create(nameof(PaddingEnd), typeof(int), typeof(CustomEntry), 0);
        public int PaddingEnd
        {
            get { return (int)GetValue(PaddingEndProperty); }
            set { SetValue(PaddingEndProperty, value); }
        }

        /// <summary>
        /// Only a change to true focuses the entry. Bindable properties raise their change callback
        /// only when the value differs, so the view model must set this back to false before it can
        /// force focus again.
        /// </summary>
        public static readonly BindableProperty ForcedFocusProperty = BindableProperty.Create(nameof(ForcedFocus), typeof(bool), typeof(CustomEntry), false, propertyChanged: OnForcedFocusChanged);
        public bool ForcedFocus
        {
            get { return (bool)GetValue(ForcedFocusProperty); }
            set { SetValue(ForcedFocusProperty, value); }
        }

        /// <summary>
        /// False while a mask rewrites the text, so the rewrite is not formatted again.
        /// </summary>
        public bool ShouldRespondToChanges { get; set; } = true;

        public CustomEntry()
        {
            Completed += OnCompleted;
            Unfocused += OnUnfocused;
        }

        /// <summary>
        /// Done unfocuses before running the command, so the keyboard goes away even when
        /// DoneCommand is null or cannot execute; other return key types are ignored.
        /// </summary>
        private void OnCompleted(object sender, EventArgs e)
        {
            if (ReturnKeyType == ReturnKeyType.Next && Next != null)
            {
                Next.Focus();
            }
            else if (ReturnKeyType == ReturnKeyType.Done)
            {
                Unfocus();
                // The == true comparison makes a null command count as not executable.
                if (DoneCommand?.CanExecute(null) == true)
                {
                    DoneCommand.Execute(null);
                }
            }
        }

        private void OnUnfocused(object sender, FocusEventArgs e)
        {
            if (ValidationFunction != null)
            {
                // Validation runs only on focus loss, so HasError keeps its old value while the
                // user types.
                HasError = !ValidationFunction(Text);
            }
        }

        private static void OnMaskChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var entry = (CustomEntry)bindable;
            // The pattern checks skip null, so clearing Mask only removes the old effect.
            if (oldValue is Effect oldMask)
            {
                entry.Effects.Remove(oldMask);
            }
            if (newValue is Effect newMask)
            {
                entry.Effects.Add(newMask);
            }
        }

        private static void OnForcedFocusChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is true)
            {
                ((CustomEntry)bindable).Focus();
            }
        }
    }
}
