using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// A label with the app's extras: line spacing, a header flag read out by screen readers, and HTML text (the platform renderer draws them).
    /// </summary>
    public class CustomLabel : Label
    {
        /// <summary>
        /// These values are only stored here. What each one does on screen depends on the platform
        /// renderer reading it, so a new property needs renderer support to have any effect.
        /// </summary>
        public static readonly BindableProperty LineSpacingProperty = BindableProperty.Create(nameof(LineSpacing), typeof(double), typeof(CustomLabel), 0d);
        public double LineSpacing
        {
            get { return (double)GetValue(LineSpacingProperty); }
            set { SetValue(LineSpacingProperty, value); }
        }

        public static readonly BindableProperty IsHeaderProperty = BindableProperty.Create(nameof(IsHeader), typeof(bool), typeof(CustomLabel), false);
        public bool IsHeader
        {
            get { return (bool)GetValue(IsHeaderProperty); }
            set { SetValue(IsHeaderProperty, value); }
        }

        public static readonly BindableProperty IsHtmlProperty = BindableProperty.Create(nameof(IsHtml), typeof(bool), typeof(CustomLabel), false);
        public bool IsHtml
        {
            get { return (bool)GetValue(IsHtmlProperty); }
            set { SetValue(IsHtmlProperty, value); }
        }
    }
}
