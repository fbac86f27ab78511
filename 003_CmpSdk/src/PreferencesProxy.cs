/*
 * Mirrors each write into two places: the device preferences, which every Get and ContainsKey
 * reads, and profile.json in activeProfileDirectory while that property is set. Set and Remove
 * update both; RemoveDeviceOnly touches only the device, so the file keeps the value. Each file
 * update reads the whole file, drops any typed entry for the key, adds the new one and writes the
 * file back. As a result the file holds at most one entry per key.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    /// <summary>
    /// The SDK's preferences: each value lives in the app's preferences (Xamarin.Essentials) and is also written to
    /// profile.json in the active profile directory as "key.string", "key.int" or "key.bool". Switching profile moves
    /// that directory away, clears its keys from the device (RemoveDeviceOnly) and sets the next profile's keys again.
    /// </summary>
    public class PreferencesProxy : IPreferences
    {
        private static readonly string[] typeSuffixes = new string[] { ".string", ".int", ".bool" };
        private readonly object profileLock = new object();

        public PreferencesProxy()
        {
        }

        /// <summary>
        /// Null or empty turns the profile mirror off, and writes then reach the device preferences
        /// only.
        /// </summary>
        public string activeProfileDirectory { get; set; }

        public bool ContainsKey(string key)
        {
            return Xamarin.Essentials.Preferences.ContainsKey(key);
        }

        public string Get(string key, string defaultValue)
        {
            return Xamarin.Essentials.Preferences.Get(key, defaultValue);
        }

        public int Get(string key, int defaultValue)
        {
            return Xamarin.Essentials.Preferences.Get(key, defaultValue);
        }

        public void Set(string key, string value)
        {
            Xamarin.Essentials.Preferences.Set(key, value);
            // A null string removes the key from profile.json instead of storing a null entry.
            writeToActiveProfile(key, ".string", value == null ? null : new JValue(value));
        }

        public void Set(string key, int value)
        {
            Xamarin.Essentials.Preferences.Set(key, value);
            writeToActiveProfile(key, ".int", new JValue(value));
        }

        public void Set(string key, bool value)
        {
            Xamarin.Essentials.Preferences.Set(key, value);
            writeToActiveProfile(key, ".bool", new JValue(value));
        }

        public void Remove(string key)
        {
            Xamarin.Essentials.Preferences.Remove(key);
            writeToActiveProfile(key, null, null);
        }

        public void RemoveDeviceOnly(string key)
        {
            Xamarin.Essentials.Preferences.Remove(key);
        }

        private void writeToActiveProfile(string key, string typeSuffix, JValue value)
        {
            if (string.IsNullOrEmpty(activeProfileDirectory))
            {
                return;
            }
            // Serialises the read-modify-write of profile.json among calls on this same instance.
            lock (profileLock)
            {
                Directory.CreateDirectory(activeProfileDirectory);
                string profilePath = Path.Combine(activeProfileDirectory, "profile.json");
                JObject profile = new JObject();
                // A missing, empty or whitespace-only file starts from an empty object. Any other
                // content must parse as a JSON object, or Parse throws after the device value has
                // already been written.
                if (File.Exists(profilePath) && File.ReadAllText(profilePath).Trim().Length > 0)
                {
                    profile = JObject.Parse(File.ReadAllText(profilePath));
                }
                // Removes every typed variant, so Set("a", 5) followed by Set("a", "x") leaves
                // only "a.string" in the file.
                foreach (string suffix in typeSuffixes)
                {
                    profile.Remove(key + suffix);
                }
                if (value != null)
                {
                    profile[key + typeSuffix] = value;
                }
                // Formatting.None writes the whole object as compact single-line JSON.
                File.WriteAllText(profilePath, profile.ToString(Formatting.None));
            }
        }

        private static readonly PreferencesProxy instance = new PreferencesProxy();
        public static PreferencesProxy sharedInstance { get; } = instance;
    }
}
