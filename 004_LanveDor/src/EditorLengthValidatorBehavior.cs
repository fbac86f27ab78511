/*
 * Caps an Editor's text length. It listens to TextChanged while attached, and whenever the new
 * text is longer than MaxLength it puts back the previous text.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public class EditorLengthValidatorBehavior : Behavior<Editor>
    {
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Editor bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEditorTextChanged;
        }

        protected override void OnDetachingFrom(Editor bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEditorTextChanged;
        }

        void OnEditorTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Editor) sender;
            // The null-conditional chain yields a nullable int, and comparing null to MaxLength is
            // false, so null text is never reverted. MaxLength defaults to 0, which rejects any
            // non-empty text.
            if (entry?.Text?.Length > MaxLength)
            {
                // The handler is removed before Text is set back, so the revert's own TextChanged
                // does not re-enter it. A paste that overshoots is dropped whole rather than
                // truncated: with MaxLength 5, going from "hello" to "hello world" leaves "hello".
                entry.TextChanged -= OnEditorTextChanged;
                entry.Text = e.OldTextValue;
                entry.TextChanged += OnEditorTextChanged;
            }
        }
    }
}
