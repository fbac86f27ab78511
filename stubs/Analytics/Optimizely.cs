// Stand-in for OptimizelySDK: feature flags from the SDK key's datafile, read from optimizely/<sdkKey>.json in the phone's data
// folder (in place of Optimizely's CDN), in this shape:
//   { "features": { "<feature>": { "enabled": true, "variables": { "<variable>": "<value>" } } } }
// Without a datafile every feature is off and every variable unset, as in the real SDK before a datafile arrives.
using System.IO;
using System.Text.Json.Nodes;
using Xamarin.Essentials;

namespace OptimizelySDK
{
    public class Optimizely
    {
        readonly JsonObject features;

        internal Optimizely(JsonObject features)
        {
            this.features = features ?? new JsonObject();
        }

        JsonNode Feature(string featureKey) => features[featureKey];

        // Flags here are on or off for everyone, so the user id does not change the answer.
        public bool IsFeatureEnabled(string featureKey, string userId) => (bool?)Feature(featureKey)?["enabled"] ?? false;

        public string GetFeatureVariableString(string featureKey, string variableKey, string userId) =>
            Feature(featureKey)?["variables"]?[variableKey]?.ToString();

        public int? GetFeatureVariableInteger(string featureKey, string variableKey, string userId) =>
            int.TryParse(GetFeatureVariableString(featureKey, variableKey, userId), out var value) ? value : null;
    }

    public static class OptimizelyFactory
    {
        public static Optimizely NewDefaultInstance(string sdkKey)
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, "optimizely", sdkKey + ".json");
            // The datafile is read once, whereas the real default instance keeps polling the CDN
            // for updates.
            return new Optimizely(File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path))?["features"]?.AsObject() : null);
        }
    }
}
