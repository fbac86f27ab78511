using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// An editor whose underline width is set by the app (0 hides it); the platform renderer draws it.
    /// </summary>
    public class CustomEditor : Editor
    {
        /// <summary>
        /// The default of 1 shows the underline; 0 hides it.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(float), typeof(CustomEditor), 1f);
        public float BorderWidth
        {
            get { return (float)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }
    }
}
