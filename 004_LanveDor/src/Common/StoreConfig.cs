namespace LanveDor.Common
{
    /// <summary>
    /// Where the brand's app is shown in the store.
    /// </summary>
    public class StoreConfig
    {
        /// <summary>
        /// The store page address for browsers, set per platform by AppBrand.
        /// </summary>
        public string BrowserUrl { get; set; }
    }
}
