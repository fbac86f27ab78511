/*
 * Extends Picker with bindable FontSize, Padding, PickerHeight and NativeFocusable values and a
 * plain TextSuffix string. Nothing in this class reads them; they are stored for code that works
 * with the control.
 */
namespace LanveDor
{
    using Xamarin.Forms;

    public class CustomPicker : Picker
    {
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize),
            typeof(double),
            typeof(CustomPicker),
            default(double),
            BindingMode.TwoWay);

        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(
            nameof(Padding), 
            typeof(Thickness), 
            typeof(CustomPicker), 
            default(Thickness),
            BindingMode.TwoWay);

        /// <summary>
        /// OneWayToSource: values set on the control are pushed to the bound source, and the source
        /// never updates it.
        /// </summary>
        public static readonly BindableProperty PickerHeightProperty = BindableProperty.Create(
            nameof(PickerHeight),
            typeof(double),
            typeof(CustomPicker),
            default(double),
            BindingMode.OneWayToSource);

        /// <summary>
        /// Defaults to true, unlike the other properties, which default to zero values.
        /// </summary>
        public static readonly BindableProperty NativeFocusableProperty = BindableProperty.Create(
            nameof(NativeFocusable),
            typeof(bool),
            typeof(CustomPicker),
            true,
            BindingMode.TwoWay);

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public double PickerHeight
        {
            get => (double)GetValue(PickerHeightProperty);
            set => SetValue(PickerHeightProperty, value);
        }

        public bool NativeFocusable
        {
            get => (bool)GetValue(NativeFocusableProperty);
            set => SetValue(NativeFocusableProperty, value);
        }

        /// <summary>
        /// A plain CLR property, not bindable: it cannot be a binding target and raises no change
        /// notification.
        /// </summary>
        public string TextSuffix { get; set; }

    }
}
