/*
 * Works on whichever activity the CurrentActivity plugin reports as current: it sets that window
 * to pan or resize under the keyboard, and hides the keyboard from the focused view. With no
 * current activity or no focused view, both calls do nothing.
 */
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using LanveDor.Environment;
using Plugin.CurrentActivity;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// The soft keyboard of the current activity: whether it pans or resizes the page, and hiding it.
    /// </summary>
    public class KeyboardAssist : IKeyboardAssist
    {
        public void SetCorrectSoftInputMode(bool usePanSoftInputMode = false)
        {
            CrossCurrentActivity.Current.Activity?.Window?.SetSoftInputMode(usePanSoftInputMode ? SoftInput.AdjustPan : SoftInput.AdjustResize);
        }

        public void DismissKeyboard()
        {
            var activity = CrossCurrentActivity.Current.Activity;
            var focused = activity?.CurrentFocus;
            if (focused == null)
            {
                return;
            }

            var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(focused.WindowToken, HideSoftInputFlags.None);
            // Focus is cleared only after hiding, because the window token is taken from the view
            // while it still has focus.
            focused.ClearFocus();
        }
    }
}
