/*
 * A Grid-based list cell whose layout comes from its compiled XAML via InitializeComponent. It
 * exposes three two-way bindable properties: the image shown for a checked item, and margins for
 * the text and for that image. Both margins take per-platform defaults from default value
 * creators, which run only when a property is read without a value having been set.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectableListCell : Grid
    {
        public static readonly BindableProperty ItemCheckedImageProperty =
            BindableProperty.Create(nameof(ItemCheckedImage), typeof(FileImageSource), typeof(SelectableListCell), ImageSource.FromFile("check"),
            BindingMode.TwoWay);

        /// <summary>
        /// The null default is overridden by TextMarginDefaultValue.
        /// </summary>
        public static readonly BindableProperty TextMarginProperty =
           BindableProperty.Create(nameof(TextMargin), typeof(Thickness), typeof(SelectableListCell), null,
               BindingMode.TwoWay, null, null, null, null,
               defaultValueCreator: TextMarginDefaultValue);

        public static readonly BindableProperty ItemCheckedImageMarginProperty =
           BindableProperty.Create(nameof(ItemCheckedImageMargin), typeof(Thickness), typeof(SelectableListCell), null,
               BindingMode.TwoWay, null, null, null, null,
               defaultValueCreator: ItemCheckedImageMarginDefaultValue);

        public FileImageSource ItemCheckedImage
        {
            get { return (FileImageSource)GetValue(ItemCheckedImageProperty); }
            set { SetValue(ItemCheckedImageProperty, value); }
        }

        public Thickness TextMargin
        {
            get { return (Thickness)GetValue(TextMarginProperty); }
            set { SetValue(TextMarginProperty, value); }
        }

        public Thickness ItemCheckedImageMargin
        {
            get { return (Thickness)GetValue(ItemCheckedImageMarginProperty); }
            set { SetValue(ItemCheckedImageMarginProperty, value); }
        }

        static object TextMarginDefaultValue(BindableObject bindable)
        {
            // The two-argument Thickness sets 15 on left and right and 16 on top and bottom.
            if (Device.RuntimePlatform == "iOS") return new Thickness(15, 16);
            // Android gets 34 left, 3 top, 18 right and 13 bottom. Every other platform falls
            // through to a zero margin.
            if (Device.RuntimePlatform == "Android") return new Thickness(34, 3, 18, 13);
            return new Thickness();
        }
        static object ItemCheckedImageMarginDefaultValue(BindableObject bindable)
        {
            // Only Android offsets the image, by 18 left and 5 top.
            return Device.RuntimePlatform != "Android" ? new Thickness() : new Thickness(18, 5, 0, 0);
        }

        public SelectableListCell()
        {
            InitializeComponent();
        }
    }
}
