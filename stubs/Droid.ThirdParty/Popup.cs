// Stands in for Rg.Plugins.Popup's Android side: Init puts the open popups on the phone screen; SendBackPressed gives the
// back button to the top popup first (it closes unless its OnBackButtonPressed keeps it).
using System;
using System.Linq;
using Android.Content;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context context)
        {
            PhoneScreen.PopupStack = () => PopupNavigation.Instance.PopupStack;
            IsInitialized = true;
        }

        /// <summary>True when a popup took the back press; otherwise <paramref name="backPressedHandler"/> runs.</summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var stack = PopupNavigation.Instance.PopupStack;
            if (stack.Count > 0)
            {
                if (!stack.Last().SendBackButtonPressed())
                    Device.BeginInvokeOnMainThread(async () => await PopupNavigation.Instance.PopAsync());
                return true;
            }
            backPressedHandler?.Invoke();
            return false;
        }
    }
}
