/*
 * Page that loads its layout, then recolors its resources icon, mapping solid red to the current
 * brand's primary colour.
 */
using System.Collections.Generic;
using LanveDor.Controls;
using LanveDor.Views;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class ResourcesPage : BasePage
    {
        public ResourcesPage()
        {
            // Must run first, because it creates resourcesIcon from the XAML layout.
            InitializeComponent();

            var cl = new List<CustomSvgCachedImage.ColorTransform>
            {
                new CustomSvgCachedImage.ColorTransform(Colors.SolidRed, App.CurrentApp.Brand.BrandColors.PrimaryBrand)
            };

            resourcesIcon.ColorTransforms = cl;
        }
    }
}
