using LanveDor.Features;

namespace LanveDor.Common
{
    /// <summary>
    /// The BrameLix brand: Prussian blue, a franchise brand.
    /// </summary>
    public static class BrameLixConfig
    {
        /// <summary>
        /// Made once per platform through AppBrand.Get. Later calls return that same instance.
        /// </summary>
        public static IBrand GetBrand(string platform)
        {
            return AppBrand.Get("BrameLix", platform, () => new AppBrand("BrameLix", "BLX", platform,
                new BrandColors(Colors.PrussianBlue, Colors.CoolBlue), new FranchiseBrandTypeRegister(), "100000000002"));
        }
    }
}
