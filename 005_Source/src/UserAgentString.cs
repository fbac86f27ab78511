using Android.Webkit;
using LanveDor.Droid;
using SolviTro;
using Xamarin.Forms;

[assembly: Dependency(typeof(UserAgentString))]
namespace LanveDor.Droid
{
    /// <summary>
    /// The user agent of the phone's web views, which the consent SDK sends with its requests.
    /// </summary>
    public class UserAgentString : IUserAgentString
    {
        public string GetUserAgentString()
        {
            // This is the system WebView's default user agent, read without creating a web view.
            return WebSettings.GetDefaultUserAgent(Android.App.Application.Context);
        }
    }
}
