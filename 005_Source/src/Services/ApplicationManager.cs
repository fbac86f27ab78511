using LanveDor.Environment;
using Plugin.CurrentActivity;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Sends the app to the background as the Home button does, instead of closing its last page.
    /// </summary>
    public class ApplicationManager : IApplicationManager
    {
        public void MoveToBack()
        {
            // If there is no current activity, nothing happens. Passing true moves the whole task
            // back.
            CrossCurrentActivity.Current.Activity?.MoveTaskToBack(true);
        }

        public bool IsAnimationEnabled => AndroidPlatform.AreAnimationsEnabled();
    }
}
