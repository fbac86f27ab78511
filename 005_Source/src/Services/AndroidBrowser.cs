using Android.Content;
using LanveDor.Environment;
using Xamarin.Essentials;
using IBrowser = LanveDor.Environment.IBrowser;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Opens links in a browser tab over the app (Custom Tabs) or in the browser app.
    /// </summary>
    public class AndroidBrowser : IBrowser
    {
        public void OpenUrl(string url)
        {
            // SystemPreferred opens a Custom Tab where available.
            Open(url, BrowserLaunchMode.SystemPreferred);
        }

        public void OpenUrlInBrowser(string url)
        {
            Open(url, BrowserLaunchMode.External);
        }

        private static void Open(string url, BrowserLaunchMode launchMode)
        {
            try
            {
                // This waits synchronously, so ActivityNotFoundException surfaces here unwrapped.
                Browser.OpenAsync(url, launchMode).GetAwaiter().GetResult();
            }
            catch (ActivityNotFoundException)
            {
                // No installed app can open the url.
                throw new BrowserNotFoundException(url);
            }
        }
    }
}
