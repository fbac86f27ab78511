/*
 * Renders a keyboard key whose inner state button shows either a text label or an image, and plays
 * a short focus-circle pulse when tapped. The settable properties are plain properties, so they
 * take effect only when the binding context changes and the override copies them onto the button.
 */
using System;
using System.Linq;
using LanveDor.Extensions;
using LanveDor.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KeyboardButton : AbsoluteLayout
    {
        public KeyboardButton()
        {
            InitializeComponent();
        }

        public string Text { get; set; } = string.Empty;

        public string Source { get; set; }

        public string AutomationPropertiesName { get; set; } = string.Empty;

        public double FontSize { get; set; }

        protected override void OnBindingContextChanged()
        {
            // Only the first gesture recognizer is checked, and it then sends Text as its
            // parameter.
            if (GestureRecognizers.FirstOrDefault() is TapGestureRecognizer gesture)
            {
                gesture.CommandParameter = Text;
            }

            // Text takes priority over Source; if both are empty, the button keeps its earlier
            // content.
            if (Text.IsNotEmpty())
            {
                labelStateButton.Text = Text;
                labelStateButton.CommandParameter = Text;
                labelStateButton.NormalImage = null;
            }
            else if (Source.IsNotEmpty())
            {
                labelStateButton.Text = string.Empty;
                labelStateButton.CommandParameter = string.Empty;
                labelStateButton.NormalImage = Source;
                labelStateButton.SetValue(AutomationProperties.NameProperty, AutomationPropertiesName);
            }

            // Zero or a negative value leaves the button's existing font size unchanged.
            if (FontSize > 0)
            {
                labelStateButton.FontSize = FontSize;
            }

            base.OnBindingContextChanged();
        }

        private void OnButtonTapped(object sender, EventArgs e)
        {
            var animation = new SafeAnimation(
                arg =>
                {
                    focusCircle.Scale = arg;
                    // The circle is visible only strictly between 0.5 and 1, so it is hidden at
                    // the start and at the end.
                    focusCircle.Opacity = arg > 0.5 && arg < 1.0 ? 1 : 0;
                }, 0.5, 1);

            // Runs as "tapFocus" for 250 ms in 16 ms steps, then resets the circle to scale 0.5
            // and opacity 0.
            animation.SafeCommit(
                this,
                "tapFocus",
                16,
                250,
                Easing.CubicInOut,
                (arg1, arg2) =>
                {
                    focusCircle.Scale = 0.5;
                    focusCircle.Opacity = 0;
                });
        }
    }
}
