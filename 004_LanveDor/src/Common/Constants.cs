namespace LanveDor.Common
{
    /// <summary>
    /// Marks the assembly that holds the app's texts (LanveDor.Common.Strings).
    /// </summary>
    public static class Constants
    {
    }
}
