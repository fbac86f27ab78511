/*
 * A referrals card that shows its own SVG badge icon and gives the badge one color transform,
 * which maps the shared purple to the current brand's primary color.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using static LanveDor.Controls.CustomSvgCachedImage;

namespace LanveDor.Controls
{
	public class BrandReferralsCardView : ReferralsCardView
	{
		public BrandReferralsCardView()
		{
            List<ColorTransform> colorTransforms = new List<ColorTransform>
            {
                new ColorTransform(Colors.Purple, App.CurrentApp.Brand.BrandColors.PrimaryBrand)
            };
            Badge.ColorTransforms = colorTransforms;
        }

        protected override string BadgeIcon => "branch_offer_ic.svg";
    }
}
