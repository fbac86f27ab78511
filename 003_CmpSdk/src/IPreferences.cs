using System;

namespace SolviTro
{
    /// <summary>
    /// The key/value store the SDK keeps its consent state in (PreferencesProxy on the device).
    /// </summary>
    public interface IPreferences
    {
        bool ContainsKey(string key);
        string Get(string key, string defaultValue);
        int Get(string key, int defaultValue);
        void Set(string key, string value);
        void Set(string key, int value);
        void Set(string key, bool value);
        void Remove(string key);
        void RemoveDeviceOnly(string key);
    }
}
