using System.Collections.Generic;

using Xamarin.Forms;

using LanveDor.Controls;

namespace LanveDor.Views.Modals
{
	public partial class ReferralDetailsModal : BaseModal
	{
		/// <summary>
		/// These are fixed target sizes, assigned outright rather than scaled proportionally.
		/// </summary>
		const int MODAL_MIN_BADGE_SIZE = 56;
		const int MODAL_MIN_TITLE_FONT_SIZE = 14;
		const int MODAL_MIN_DESCRIPTION_FONT_SIZE = 11;

		public ReferralDetailsModal()
		{
			InitializeComponent();

			List<CustomSvgCachedImage.ColorTransform> colorTransforms = new List<CustomSvgCachedImage.ColorTransform>
			{
				new CustomSvgCachedImage.ColorTransform(Colors.Purple, App.CurrentApp.Brand.BrandColors.PrimaryBrand) //Change fill color for branch offer icon to brand PrimaryBrand
			};
			branchIcon.ColorTransforms = colorTransforms;
		}

		protected override void OnAppearing()
		{
			// Scale down the size of some UI elements to prevent the content from overflowing
			double overflowHeight = contentStack.Height - VisualDesign.DeviceHeight;
			// Any overflow at all sets both icons to the fixed minimum size.
			if (overflowHeight > 0)
			{
				ScaleDownIcons();
			}
			// Fonts shrink only when the overflow is more than the badge saves by shrinking. For
			// example, an 80-high badge saves 24, so an overflow of 30 also shrinks the fonts.
			if (overflowHeight > badgeIcon.Height - MODAL_MIN_BADGE_SIZE)
			{
				ScaleDownFonts();
			}
		}

		void ScaleDownIcons()
		{
			// Scale down the badge and branch icons to have a smaller height and width
			badgeIcon.HeightRequest = badgeIcon.WidthRequest = MODAL_MIN_BADGE_SIZE;
			branchIcon.HeightRequest = branchIcon.WidthRequest = MODAL_MIN_BADGE_SIZE;
		}

		void ScaleDownFonts()
		{
			// Scale down the font of some text to reduce the modal's footprint
			titleLabel.FontSize = MODAL_MIN_TITLE_FONT_SIZE;
			descriptionLabel.FontSize = MODAL_MIN_DESCRIPTION_FONT_SIZE;
			expirationLabel.FontSize = MODAL_MIN_DESCRIPTION_FONT_SIZE;
		}
	}
}
