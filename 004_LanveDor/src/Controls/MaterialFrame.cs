using Xamarin.Forms;

namespace LanveDor.Controls
{
    /// <summary>
    /// A card-like frame lifted by a material elevation (in dp) instead of the frame's flat shadow; the platform draws the elevation.
    /// </summary>
    public class MaterialFrame : Frame
    {
        /// <summary>
        /// The default of 0 leaves the frame flat.
        /// </summary>
        public static readonly BindableProperty ElevationProperty = BindableProperty.Create(nameof(Elevation), typeof(float), typeof(MaterialFrame), 0f);
        public float Elevation
        {
            get { return (float)GetValue(ElevationProperty); }
            set { SetValue(ElevationProperty, value); }
        }

        public MaterialFrame()
        {
            // The frame's own shadow is turned off, so only the elevation lifts the card.
            HasShadow = false;
        }
    }
}
