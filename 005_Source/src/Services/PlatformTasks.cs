using Android.Webkit;
using LanveDor.Common;
using LanveDor.Environment;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// The app's page in the Play Store, where Android users review it too, and the web views' cookies.
    /// </summary>
    public class PlatformTasks : IPlatformTasks
    {
        private readonly IBrand brand;
        private readonly IBrowser browser;

        public PlatformTasks(IBrand brand, IBrowser browser)
        {
            this.brand = brand;
            this.browser = browser;
        }

        public void ShowAppInStore()
        {
            browser.OpenUrlInBrowser(brand.StoreConfig.BrowserUrl);
        }

        public void RequestReview()
        {
            // There is no in-app review here; the user reviews on the store page.
            ShowAppInStore();
        }

        /// <summary>Android has no system review prompt here: the app asks with its own dialogs.</summary>
        public bool ShouldRunRegularReviewFlow()
        {
            return true;
        }

        public void ClearAllCookies()
        {
            // With a null callback, removal runs without a result. Flush writes the emptied store
            // to disk.
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
        }
    }
}
