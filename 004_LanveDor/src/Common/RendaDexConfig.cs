using LanveDor.Features;

namespace LanveDor.Common
{
    /// <summary>
    /// The RendaDex brand: purple, a franchise brand.
    /// </summary>
    public static class RendaDexConfig
    {
        /// <summary>
        /// Made once per platform through AppBrand.Get. Later calls reuse that instance.
        /// </summary>
        public static IBrand GetBrand(string platform)
        {
            return AppBrand.Get("RendaDex", platform, () => new AppBrand("RendaDex", "RDX", platform,
                new BrandColors(Colors.Purple, Colors.LightPurple), new FranchiseBrandTypeRegister(), "100000000001"));
        }
    }
}
