/*
 * Contract for reading feature flags and a feature's string or integer variables by feature name
 * and variable key.
 */
namespace LanveDor.Services
{
    public interface IOptimizelyFlag
    {
        bool IsFeatureEnabled(string featureName);
        string GetVariableValueForString(string featureName, string variableKey);
        int GetVariableValueForInteger(string featureName, string variableKey);
    }
}
