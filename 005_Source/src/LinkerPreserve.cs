using Akavache;
using Akavache.Sqlite3;
using Prism.Ioc;
using System;
using System.Net.Http.Headers;

namespace LanveDor.Droid
{
    /// <summary>
    /// The Xamarin linker keeps any member marked with an attribute named PreserveAttribute.
    /// </summary>
    [PreserveAttribute]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            //We must reference types that are used so the linker doesn't break those pieces
            throw new Exception(typeof(SQLitePersistentBlobCache).FullName);

        }
    }

    /// <summary>
    /// Wrapper for stopping the linker from deleting the code
    /// </summary>
    public class PreserveAttribute : System.Attribute
    {
    }
}
