using Android.OS;
using Android.Provider;
using LanveDor.Environment;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// The device: an emulator or a phone, and whether the user left animations on (developer option "animator duration scale").
    /// </summary>
    public class AndroidPlatform : IPlatform
    {
        /// <summary>
        /// This is a heuristic: emulator images usually have a "generic" fingerprint or an "sdk"
        /// model name.
        /// </summary>
        public bool IsSimulator => Build.Fingerprint.StartsWith("generic") || Build.Model.Contains("sdk");

        public bool IsAnimationsEnabled => AreAnimationsEnabled();

        internal static bool AreAnimationsEnabled()
        {
            var resolver = Android.App.Application.Context.ContentResolver;
            // If the setting is missing it reads as 1, meaning on. Only a scale of exactly 0
            // counts as off.
            return Settings.Global.GetFloat(resolver, Settings.Global.AnimatorDurationScale, 1f) != 0f;
        }
    }
}
