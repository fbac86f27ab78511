namespace LanveDor.Services
{
    /// <summary>
    /// JSON Patch (RFC 6902) operations the app sends.
    /// </summary>
    public enum PatchOperation
    {
        Add,
        Remove,
        Replace
    }
}
