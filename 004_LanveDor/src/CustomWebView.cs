/*
 * A WebView subclass that adds no members or behavior of its own.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace LanveDor
{
    public class CustomWebView : WebView
    {
        public CustomWebView() : base()
        {
        }
    }
}
