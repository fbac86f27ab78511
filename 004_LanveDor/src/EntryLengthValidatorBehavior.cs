/*
 * Caps an Entry's text length. It subscribes to TextChanged on attach and unsubscribes on detach,
 * and reverts to the old text when the new text exceeds MaxLength.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry) sender;
            // Null text produces a null comparison, which is false, so it is left alone. An unset
            // MaxLength of 0 rejects every non-empty value.
            if (entry?.Text?.Length > MaxLength)
            {
                // Unhooking first keeps the assignment from re-triggering this handler. An
                // over-long paste is discarded entirely, not trimmed.
                entry.TextChanged -= OnEntryTextChanged;
                entry.Text = e.OldTextValue;
                entry.TextChanged += OnEntryTextChanged;
            }
        }
    }
}
