/*
 * An absolute layout that carries gradient settings as bindable properties: an orientation plus
 * start and end colors. Because they are bindable, they can be set through bindings, styles or
 * XAML. The class itself only stores and exposes these values.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public class GradientContentView : AbsoluteLayout 
    { 
        public static readonly BindableProperty OrientationProperty =  BindableProperty.Create(nameof(Orientation), typeof(GradientOrientation), typeof(GradientContentView), GradientOrientation.Vertical);

        /// <summary>
        /// With the defaults, an unset view fades from Transparent at the start to Black at the end
        /// along the vertical axis.
        /// </summary>
        public static readonly BindableProperty StartColorProperty = BindableProperty.Create(nameof(StartColor), typeof(Color), typeof(GradientContentView), Color.Transparent);

        public static readonly BindableProperty EndColorProperty = BindableProperty.Create(nameof(EndColor), typeof(Color), typeof(GradientContentView), Color.Black);

        public GradientOrientation Orientation
        {
            get { return (GradientOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }
    }
}
