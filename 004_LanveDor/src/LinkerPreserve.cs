using System;
using Akavache;
using Akavache.Sqlite3;
using LanveDor.Features;
using LanveDor.Common;
using LanveDor.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    /// <summary>
    /// This class will ensure that the linker doesn't remove the classe, methods and properties needs.
    /// </summary>
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            // The typeof references make these types reachable so the linker keeps them. Touching
            // this class at runtime throws a TypeInitializationException.
            throw new Exception(typeof(SQLitePersistentBlobCache).FullName +
                                typeof(IStatusContactSupportFeature).FullName +
                                typeof(FranchiseBrandStatusUnknownContactSupportFeature).FullName +
                                typeof(FranchiseBrandTypeRegister).FullName);
        }
    }
}
