using System;

namespace SolviTro
{
    /// <summary>
    /// The values a category or vendor consent is stored with in the preferences (SolviTro_{CustomGroupId}, SolviTro_LI_{CustomGroupId}).
    /// </summary>
    public static class VendorAndGroupStatus
    {
        public const int off = 0;
        public const int on = 1;
    }
}
