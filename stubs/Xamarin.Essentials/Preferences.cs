// Stand-in for Xamarin.Essentials.Preferences: the app's shared preferences, kept as typed JSON values in preferences.json
// of the phone's data folder (FileSystem.AppDataDirectory). Reading a key as another type fails as on Android.
using System;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly DataFile file = new DataFile("preferences.json");

        static T Read<T>(string key, T defaultValue, JsonValueKind kind)
        {
            return file.Read(values =>
            {
                if (!values.TryGetPropertyValue(key, out var node) || node == null)
                    return defaultValue;
                if ((node.GetValueKind() == JsonValueKind.False ? JsonValueKind.True : node.GetValueKind()) != kind)
                    throw new InvalidCastException($"{node.GetValueKind()} value of '{key}' cannot be cast to {typeof(T).Name}");
                return node.GetValue<T>();
            });
        }

        public static bool ContainsKey(string key) => file.Read(values => values.ContainsKey(key));

        public static void Remove(string key) => file.Change(values => values.Remove(key));

        public static string Get(string key, string defaultValue) => Read(key, defaultValue, JsonValueKind.String);

        public static int Get(string key, int defaultValue) => Read(key, defaultValue, JsonValueKind.Number);

        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, JsonValueKind.True);

        // as on the device, setting null removes the key
        public static void Set(string key, string value) => file.Change(values => { if (value == null) values.Remove(key); else values[key] = value; });

        public static void Set(string key, int value) => file.Change(values => values[key] = value);

        public static void Set(string key, bool value) => file.Change(values => values[key] = value);
    }
}
