/*
 * Derives a brand's whole palette from two colors. The bars, buttons, default foreground and
 * survey background take the primary color, and matched jobs take the secondary.
 * AppBrand.InitializeColors copies each value into Colors.
 */
using Xamarin.Forms;

namespace LanveDor.Common
{
    /// <summary>
    /// A brand's colors: the bars and buttons in the primary color, job cards by state.
    /// </summary>
    public class BrandColors : IBrandColors
    {
        public BrandColors(Color primaryBrand, Color secondaryBrand)
        {
            PrimaryBrand = primaryBrand;
            SecondaryBrand = secondaryBrand;
            BarBackground = primaryBrand;
            ButtonBackground = primaryBrand;
            DefaultForeground = primaryBrand;
            MatchedJob = secondaryBrand;
            // Offers and assignments use fixed shared colors, so every brand shows these two job
            // states alike.
            JobOffer = Colors.Orangeish;
            AssignedJob = Colors.GreenishTeal;
            SurveyBackground = primaryBrand;
        }

        public Color BarBackground { get; }
        public Color DefaultForeground { get; }
        public Color ButtonBackground { get; }
        public Color MatchedJob { get; }
        public Color JobOffer { get; }
        public Color AssignedJob { get; }
        public Color PrimaryBrand { get; }
        public Color SecondaryBrand { get; }
        public Color SurveyBackground { get; }
    }
}
