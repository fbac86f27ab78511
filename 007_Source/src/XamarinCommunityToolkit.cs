/*
 * Exposes a single call that runs the Xamarin Community Toolkit setup routine XCT.Init.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Xamarin.CommunityToolkit.Initializer
{
    internal sealed class XCTInitCaller
    {
        public void CallInit() => global::Xamarin.CommunityToolkit.Helpers.XCT.Init();
    }
}
