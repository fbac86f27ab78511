// Stand-in for Plugin.Settings: CrossSettings.Current keeps the app's settings as JSON values in settings.json in the phone's data folder.
using System;
using System.Text.Json.Nodes;
using Xamarin.Essentials;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Only string, bool, int and DateTime overloads exist here, while Plugin.Settings' ISettings
    /// also covers long, double, float, decimal and Guid, and has Remove, Clear and Contains.
    /// </summary>
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);

        bool GetValueOrDefault(string key, bool defaultValue);

        int GetValueOrDefault(string key, int defaultValue);

        DateTime GetValueOrDefault(string key, DateTime defaultValue);

        bool AddOrUpdateValue(string key, string value);

        bool AddOrUpdateValue(string key, bool value);

        bool AddOrUpdateValue(string key, int value);

        bool AddOrUpdateValue(string key, DateTime value);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        public static ISettings Current { get; } = new SettingsImplementation();
    }

    class SettingsImplementation : ISettings
    {
        readonly DataFile file = new DataFile("settings.json");

        T Get<T>(string key, T defaultValue) =>
            file.Read(values => values[key] is JsonNode node ? node.GetValue<T>() : defaultValue);

        bool Set(string key, JsonNode value)
        {
            file.Change(values => values[key] = value);
            return true;
        }

        public string GetValueOrDefault(string key, string defaultValue) => Get(key, defaultValue);

        public bool GetValueOrDefault(string key, bool defaultValue) => Get(key, defaultValue);

        public int GetValueOrDefault(string key, int defaultValue) => Get(key, defaultValue);

        // Kept as the round-trip text of the date, so its Kind comes back too.
        public DateTime GetValueOrDefault(string key, DateTime defaultValue) =>
            Get<string>(key, null) is string text ? DateTime.Parse(text, null, System.Globalization.DateTimeStyles.RoundtripKind) : defaultValue;

        public bool AddOrUpdateValue(string key, string value) => Set(key, value);

        public bool AddOrUpdateValue(string key, bool value) => Set(key, value);

        public bool AddOrUpdateValue(string key, int value) => Set(key, value);

        public bool AddOrUpdateValue(string key, DateTime value) => Set(key, value.ToString("o"));
    }
}
