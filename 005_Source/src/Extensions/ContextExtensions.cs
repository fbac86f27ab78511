/*
 * Looks up a string resource by its name within the context's own package and returns its text.
 */
using Android.Content;

namespace LanveDor.Droid.Extensions
{
    public static class ContextExtensions
    {
        public static string GetResourceStringByName(this Context context, string resourceName)
        {
            // An unknown name gives identifier 0, which GetString cannot resolve, so the call
            // throws.
            var resourceIdentifier = context.Resources.GetIdentifier(resourceName, "string", context.PackageName);
            return context.GetString(resourceIdentifier);
        }
    }
}
