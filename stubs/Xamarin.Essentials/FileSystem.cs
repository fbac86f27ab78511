// Stand-in for Xamarin.Essentials.FileSystem: the phone's data folder, from env LANVEDOR_DATA_DIR (a test sets it), default ~/.lanvedor.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("LANVEDOR_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".lanvedor");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
