/*
 * Feature switches: each registry entry reports one Feature and whether it is enabled.
 */
namespace LanveDor.Utils
{
    public enum Feature 
    {
        ShowAccessibilityStatement,
        ApplyWithAIO,
        ShowJobSearch,
        ShowFavoriteJobs
    }

    public interface IFeatureRegistry 
    {
        Feature Feature {get;}
        bool IsEnabled {get;}
    }
}
