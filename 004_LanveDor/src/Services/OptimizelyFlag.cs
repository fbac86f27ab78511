/*
 * Reads feature flags and feature variables from an Optimizely instance created from the SDK key
 * at construction. Every lookup uses the fixed user id "mobile-app-service", and any exception is
 * logged and replaced by a neutral result: false, an empty string or 0.
 */
using System;
using OptimizelySDK;

namespace LanveDor.Services
{
    public class OptimizelyFlag : IOptimizelyFlag
    {
        public const string OptimizelySDK_Key = "YOUR_OPTIMIZELY_SDK_KEY";

        /// <summary>
        /// Public and settable, so the instance used by the lookups can be swapped after
        /// construction.
        /// </summary>
        public Optimizely optimizelyInstance { get; set; }

        public OptimizelyFlag()
        {
            optimizelyInstance = OptimizelyFactory.NewDefaultInstance(OptimizelySDK_Key);
        }

        public bool IsFeatureEnabled(string featureName)
        {
            bool isEnabled = false;
            try
            {
                isEnabled = optimizelyInstance.IsFeatureEnabled(featureName, "mobile-app-service");
            }
            catch (Exception error)
            {
                Log.Error(error);
            }
            return isEnabled;
        }

        public string GetVariableValueForString(string featureName, string variableKey)
        {
            var valueToReturn = string.Empty;
            try
            {
                // Variables are read only for an enabled feature, so a disabled feature returns
                // the empty default.
                if (IsFeatureEnabled(featureName))
                {
                    valueToReturn = optimizelyInstance.GetFeatureVariableString(featureName, variableKey, "mobile-app-service");
                }

            }
            catch (Exception error)
            {
                Log.Error(error);
            }
            return valueToReturn;
        }

        public int GetVariableValueForInteger(string featureName, string variableKey)
        {
            var valueToReturn = 0;
            try
            {
                if (IsFeatureEnabled(featureName))
                {
                    // A null variable value becomes 0, the same result as a disabled feature or an
                    // error.
                    valueToReturn = optimizelyInstance.GetFeatureVariableInteger(featureName, variableKey, "mobile-app-service") ?? 0;
                }
            }
            catch (Exception error)
            {
                Log.Error(error);
            }
            return valueToReturn;
        }
    }
}
