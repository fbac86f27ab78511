/*
 * Extends the platform button with a State value and per-state sets of image, background colour
 * and text colour, and applies the set matching State onto the button's own Image, BackgroundColor
 * and TextColor. Setting State or any per-state property changes nothing on screen by itself,
 * because no property-changed callbacks are registered. A caller must set the values and then call
 * UpdateState. State binds two-way by default, so a view model can both drive and observe it.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public class StateButton : Button
    {
        #region Bindable Props
        /// <summary>
        /// Defaults to Normal and binds two-way, so a binding that gives no mode still writes
        /// changes made on the control back to its source. Only UpdateState reads it here.
        /// </summary>
        public static readonly BindableProperty StateProperty = BindableProperty.Create(nameof(State), typeof(ControlState), typeof(StateButton), ControlState.Normal, BindingMode.TwoWay);
        public ControlState State
        {
            get { return (ControlState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        /// <summary>
        /// Both content alignments default to Center; UpdateState leaves them alone.
        /// </summary>
        public static readonly BindableProperty VerticalContentAlignmentProperty = BindableProperty.Create(nameof(VerticalContentAlignment), typeof(TextAlignment), typeof(StateButton), TextAlignment.Center);
        public TextAlignment VerticalContentAlignment
        {
            get { return (TextAlignment)GetValue(VerticalContentAlignmentProperty); }
            set { SetValue(VerticalContentAlignmentProperty, value); }
        }

        public static readonly BindableProperty HorizontalContentAlignmentProperty = BindableProperty.Create(nameof(HorizontalContentAlignment), typeof(TextAlignment), typeof(StateButton), TextAlignment.Center);
        public TextAlignment HorizontalContentAlignment
        {
            get { return (TextAlignment)GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }

        public static readonly BindableProperty PressedTextColorProperty = BindableProperty.Create(nameof(PressedTextColor), typeof(Color), typeof(StateButton));
        public Color PressedTextColor
        {
            get { return (Color)GetValue(PressedTextColorProperty); }
            set { SetValue(PressedTextColorProperty, value); }
        }

        public static readonly BindableProperty NormalTextColorProperty = BindableProperty.Create(nameof(NormalTextColor), typeof(Color), typeof(StateButton));
        public Color NormalTextColor
        {
            get { return (Color)GetValue(NormalTextColorProperty); }
            set { SetValue(NormalTextColorProperty, value); }
        }

        /// <summary>
        /// Unlike the other colours, the disabled text colour has an explicit default, so a
        /// disabled button gets Colors.DisabledForeground text even if the caller never sets a
        /// disabled colour.
        /// </summary>
        public static readonly BindableProperty DisabledTextColorProperty = BindableProperty.Create(nameof(DisabledTextColor), typeof(Color), typeof(StateButton), Colors.DisabledForeground);
        public Color DisabledTextColor
        {
            get { return (Color)GetValue(DisabledTextColorProperty); }
            set { SetValue(DisabledTextColorProperty, value); }
        }


        public static readonly BindableProperty NormalBackgroundColorProperty = BindableProperty.Create(nameof(NormalBackgroundColor), typeof(Color), typeof(StateButton));
        public Color NormalBackgroundColor
        {
            get { return (Color)GetValue(NormalBackgroundColorProperty); }
            set { SetValue(NormalBackgroundColorProperty, value); }
        }

        public static readonly BindableProperty DisabledBackgroundColorProperty = BindableProperty.Create(nameof(DisabledBackgroundColor), typeof(Color), typeof(StateButton));
        public Color DisabledBackgroundColor
        {
            get { return (Color)GetValue(DisabledBackgroundColorProperty); }
            set { SetValue(DisabledBackgroundColorProperty, value); }
        }

        public static readonly BindableProperty PressedBackgroundColorProperty = BindableProperty.Create(nameof(PressedBackgroundColor), typeof(Color), typeof(StateButton));
        public Color PressedBackgroundColor
        {
            get { return (Color)GetValue(PressedBackgroundColorProperty); }
            set { SetValue(PressedBackgroundColorProperty, value); }
        }


        /// <summary>
        /// Images are file sources, and NormalImage is the fallback for the pressed and disabled
        /// states whenever their own image is null.
        /// </summary>
        public static readonly BindableProperty NormalImageProperty = BindableProperty.Create(nameof(NormalImage), typeof(FileImageSource), typeof(StateButton));
        public FileImageSource NormalImage
        {
            get { return (FileImageSource)GetValue(NormalImageProperty); }
            set { SetValue(NormalImageProperty, value); }
        }

        public static readonly BindableProperty DisabledImageProperty = BindableProperty.Create(nameof(DisabledImage), typeof(FileImageSource), typeof(StateButton));
        public FileImageSource DisabledImage
        {
            get { return (FileImageSource)GetValue(DisabledImageProperty); }
            set { SetValue(DisabledImageProperty, value); }
        }

        public static readonly BindableProperty PressedImageProperty = BindableProperty.Create(nameof(PressedImage), typeof(FileImageSource), typeof(StateButton));
        public FileImageSource PressedImage
        {
            get { return (FileImageSource)GetValue(PressedImageProperty); }
            set { SetValue(PressedImageProperty, value); }
        }
        #endregion

        /// <summary>
        /// Copies the per-state values for the current State onto the inherited Image,
        /// BackgroundColor and TextColor. It must be called again after State or any per-state
        /// value changes, since nothing in this class reacts to those changes.
        /// </summary>
        public void UpdateState()
        {
            switch (State)
            {
                // Any State value other than the three handled cases leaves the button's current
                // appearance untouched.
                default:
                    break;
                case ControlState.Normal:
                    Image = NormalImage;
                    BackgroundColor = NormalBackgroundColor;
                    TextColor = NormalTextColor;
                    break;
                case ControlState.Pressed:
                    // A null PressedImage falls back to NormalImage, so an image button keeps its
                    // icon while pressed. The colours have no such fallback and are applied as
                    // they stand, even if never assigned.
                    Image = PressedImage ?? NormalImage;
                    BackgroundColor = PressedBackgroundColor;
                    TextColor = PressedTextColor;
                    break;
                case ControlState.Disabled:
                    // Uses the same image fallback as the pressed state, so a button that sets
                    // only NormalImage shows it while disabled, paired with DisabledTextColor.
                    Image = DisabledImage ?? NormalImage;
                    BackgroundColor = DisabledBackgroundColor;
                    TextColor = DisabledTextColor;
                    break;
            }
        }
    }
}
