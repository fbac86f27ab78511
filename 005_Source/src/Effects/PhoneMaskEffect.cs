/*
 * Keeps a native EditText formatted as a phone number while the user types. After each text change
 * the text is passed through TrimPhone, reformatted by the shared FormatPhone, written back, and
 * the cursor moved. A flag on the CustomEntry blocks the change event that this write raises. On
 * focus the cursor moves to the length of the trimmed text.
 */
using System;
using Android.Text;
using Android.Views;
using Android.Widget;
using LanveDor.Controls.Effects;
using LanveDor.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Droid.Effects
{
    public class PhoneMaskEffect : PlatformEffect
    {
        private EditText Control => base.Control as EditText;

        protected override void OnAttached()
        {
            var control = Control;

            control.AfterTextChanged += OnAfterTextChanged;
            control.FocusChange += OnFocusChange;
        }

        private void OnFocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                var shorterUnformattedLength = Control.Text.TrimPhone().Length;
                Control.SetSelection(shorterUnformattedLength);
            }
        }

        private void OnAfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // The element must be a CustomEntry, because any other element makes this cast throw.
            var entry = (CustomEntry)Element;
            if (!entry.ShouldRespondToChanges)
            {
                return;
            }

            // Setting Control.Text below raises AfterTextChanged again. Clearing the flag first
            // stops that nested call from reformatting the text recursively.
            entry.ShouldRespondToChanges = false;

            var cursorPosition = Control.SelectionStart;

            var unformatted = Control.Text.TrimPhone();
            var formatted = Controls.Effects.PhoneMaskEffect.FormatPhone(unformatted);
            Control.Text = formatted;

            var trimmedFormatted = formatted.TrimPhone();
            // For example, if the cursor was at 7, the unformatted text has 10 characters and the
            // trimmed formatted text has 9, then the delta is 1. The cursor moves to 6, capped at
            // 9.
            var lengthDelta = unformatted.Length - trimmedFormatted.Length;
            var selectionIndex = cursorPosition - lengthDelta;
            Control.SetSelection(Math.Min(trimmedFormatted.Length, selectionIndex));

            // The flag is restored only after the text and selection are set, so the next real
            // edit is formatted again.
            entry.ShouldRespondToChanges = true;
        }

        /// <summary>
        /// The handlers are removed from the same EditText they were added to, and formatting stops
        /// once the effect is detached.
        /// </summary>
        protected override void OnDetached()
        {
            var control = Control;
            control.AfterTextChanged -= OnAfterTextChanged;
            control.FocusChange -= OnFocusChange;
        }
    }
}
