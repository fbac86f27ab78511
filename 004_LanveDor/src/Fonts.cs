/*
 * Picks platform font family names once, at type initialization, from VisualDesign.IsAndroid.
 * Android gets sans-serif variants and every other platform gets the iOS system font names.
 */
namespace LanveDor
{
    public static class Fonts
    {
        public static readonly string Regular = VisualDesign.IsAndroid ? "sans-serif" : ".SFUIText-Regular";
        public static readonly string Medium = VisualDesign.IsAndroid ? "sans-serif-medium" : ".SFUIText-Medium";
        /// <summary>
        /// On Android this resolves to the same family as Regular.
        /// </summary>
        public static readonly string SemiBold = VisualDesign.IsAndroid ? "sans-serif" : ".SFUIText-Semibold";
        public static readonly string Bold = VisualDesign.IsAndroid ? "sans-serif-bold" : ".SFUIText-Bold";
        public static readonly string Black = VisualDesign.IsAndroid ? "sans-serif-black" : ".SFUIDisplay-Heavy";
    }
}
