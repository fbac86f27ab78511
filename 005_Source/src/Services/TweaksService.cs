/*
 * Hands out tweak objects that hold a preference name and a default. Each Get reads the stored
 * string and converts it to the tweak's type with the invariant culture.
 */
using System;
using System.Globalization;
using LanveDor.Services.Tweaks;
using Xamarin.Essentials;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Values a tester can change without a new build: each is read from the app's preferences under its name,
    /// falling back to its default, every time it is used.
    /// </summary>
    public class TweaksService : ITweaksService
    {
        public ITweakValue<string> GetStringTweak(string name, string defaultValue) => new TweakValue<string>(name, defaultValue);

        public ITweakValue<int> GetIntTweak(string name, int defaultValue) => new TweakValue<int>(name, defaultValue);

        public ITweakValue<long> GetLongTweak(string name, long defaultValue) => new TweakValue<long>(name, defaultValue);

        public ITweakValue<short> GetShortTweak(string name, short defaultValue) => new TweakValue<short>(name, defaultValue);

        public ITweakValue<bool> GetBooleanTweak(string name, bool defaultValue) => new TweakValue<bool>(name, defaultValue);

        private class TweakValue<T> : ITweakValue<T>
        {
            private readonly string name;
            private readonly T defaultValue;

            public TweakValue(string name, T defaultValue)
            {
                this.name = name;
                this.defaultValue = defaultValue;
            }

            public T Get()
            {
                // Values are stored as strings, so the string overload is read for every type;
                // null means the name was never set.
                var value = Preferences.Get(name, (string)null);
                try
                {
                    // For example, "1.5" read as an int throws a FormatException and gives the
                    // default, while "true" read as a bool gives true.
                    return value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
            }
        }
    }
}
