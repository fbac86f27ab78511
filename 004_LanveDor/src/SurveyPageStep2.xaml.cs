/*
 * Second survey step as a stack layout: when the email, phone or free-text section becomes
 * visible, its entry receives focus after a short delay. The free-text entry's height grows with
 * its text length and is recomputed on every text change and on focus gain or loss. A bottom safe
 * area is applied once during construction.
 */
using LanveDor.Common;
using LanveDor.Controls.Effects;
using LanveDor.Extensions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyPageStep2 : StackLayout
    {
        public SurveyPageStep2()
        {
            InitializeComponent();

            // Each handler passes the event args through, and only IsVisible changes lead to a
            // focus attempt.
            emailLayout.PropertyChanged += (sender, e) => ScrollToIfVisible(emailLayout, emailEntry, e);
            phoneLayout.PropertyChanged += (sender, e) => ScrollToIfVisible(phoneLayout, phoneEntry, e);
            somethingElseLayout.PropertyChanged += (sender, e) => ScrollToIfVisible(somethingElseLayout, somethingElseEntry, e);

            somethingElseEntry.Focused += OnSomethingElseEntryFocusChanged;
            somethingElseEntry.Unfocused += OnSomethingElseEntryFocusChanged;
            somethingElseEntry.TextChanged += OnSomethingElseEntryTextChanged;

            ApplySafeAreas();
        }

        void ApplySafeAreas() => this.ApplySafeArea(UiExtensions.Direction.Bottom, false);

        void ScrollToIfVisible(AbsoluteLayout layout, View entry, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName)
            {
                Task.Run(async () =>
                {
                    // The 50 ms wait runs off the UI thread. Focus is then requested on the main
                    // thread, and only if the layout is still visible and its Y is above zero.
                    await Task.Delay(50);
                    if (layout.IsVisible && layout.Y > 0) Device.BeginInvokeOnMainThread(() => entry.Focus());
                });
            }
        }

        void OnSomethingElseEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            // Null text counts as length zero, giving the base height.
            AbsoluteLayout.SetLayoutBounds(somethingElseEntry, new Rectangle(0, 0, 1, EntryHeightPerTextLength(e.NewTextValue?.Length ?? 0)));
        }

        void OnSomethingElseEntryFocusChanged(object sender, FocusEventArgs e)
        {
            AbsoluteLayout.SetLayoutBounds(somethingElseEntry, new Rectangle(0, 0, 1, EntryHeightPerTextLength(somethingElseEntry.Text?.Length ?? 0)));             
        }

        int EntryHeightPerTextLength(int length)
        {
            var Dividenr = VisualDesign.IsiOS ? 34 : 30;
            var maxRows = (VisualDesign.IsiOS) ? 5 : 6;
            // Example on Android: 95 characters give 95 / 30 = 3 rows, so the height is 48 + 3 *
            // 16 = 96. Rows cap at 6 on Android (144) and 5 on iOS (34 + 80 = 114).
            var rows = Math.Min(length / Dividenr, maxRows);
            var initialHeight = (VisualDesign.IsiOS) ? 34 : 48;
            var textHeight = Math.Max(16, 16);
            return initialHeight + rows * textHeight;
        }
    }
}
