/*
 * Referral card whose width is derived from the device width and capped at 145, showing three
 * description lines instead of two when that width reaches 140.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReferralsCardView : MaterialFrame
    {
        public const int HORIZONTAL_PADDING = 16;
        public const int CARD_SPACING = 10;
        private const int MAXIMUM_WIDTH = 145;

        public int DescriptionMaxLines { get; set; }

        public ReferralsCardView()
        {
            DescriptionMaxLines = UsesMaximumWidth() ? 3 : 2;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the badge field.
            Badge.TransformSvg = BadgeIcon;
        }

        public static int CalculateWidth()
        {
            // For a device width of 360, (360 - 36) / 2.3 ≈ 140.9, truncated to 140, which allows
            // three lines.
            var width = (double)(VisualDesign.DeviceWidth - 36d) / 2.3;
            return width > MAXIMUM_WIDTH ? MAXIMUM_WIDTH : (int)width;
        }

        bool UsesMaximumWidth()
        {
            return CalculateWidth() >= 140;
        }

        public CustomSvgCachedImage Badge => badge;

        /// <summary>
        /// Subclasses override this to show a different badge SVG.
        /// </summary>
        protected virtual string BadgeIcon => "featured_offer_ic.svg";
    }
}
