using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace LanveDor.Services
{
    /// <summary>
    /// The app's persisted settings (tokens and flags).
    /// </summary>
    public class AppSettingsService : IAppSettingsService
    {
        /// <summary>
        /// Read on every access; this class holds no copy of the settings.
        /// </summary>
        public ISettings Current => CrossSettings.Current;
    }
}
