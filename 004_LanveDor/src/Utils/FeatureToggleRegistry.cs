/*
 * Holds process-wide feature toggles in one list guarded by a single lock, so Add and
 * ContainsEnabled can be called from any thread.
 */
using System.Collections.Generic;
using System.Linq;

namespace LanveDor.Utils
{
    /// <summary>
    /// Feature toggles of this run, set at start-up from the UI configuration.
    /// </summary>
    public static class FeatureToggleRegistry
    {
        private static readonly object lockObject = new object();
        private static readonly List<IFeatureRegistry> features = new List<IFeatureRegistry>();

        public static void Add(Feature feature, bool isEnabled)
        {
            lock (lockObject)
            {
                // Removing any earlier entry first keeps one toggle per feature, so the last Add
                // wins.
                features.RemoveAll(f => f.Feature == feature);
                features.Add(new FeatureToggle(feature, isEnabled));
            }
        }

        public static bool ContainsEnabled(Feature feature)
        {
            lock (lockObject)
            {
                // A feature that was never added counts as disabled.
                return features.Any(f => f.Feature == feature && f.IsEnabled);
            }
        }

        /// <summary>
        /// Immutable once made, so a changed setting replaces the object rather than editing it.
        /// </summary>
        private class FeatureToggle : IFeatureRegistry
        {
            public FeatureToggle(Feature feature, bool isEnabled)
            {
                Feature = feature;
                IsEnabled = isEnabled;
            }

            public Feature Feature { get; }

            public bool IsEnabled { get; }
        }
    }
}
