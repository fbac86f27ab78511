// Stand-in for Xamarin.Essentials.FileSystem: the phone's data folder, from env LANVEDOR_DATA_DIR (a test sets it), default ~/.lanvedor.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        // Named once per phone (per load of this assembly), as a process keeps its data folder: a quit phone's timers that still run
        // in a test process write to their own folder, not to the next phone's.
        static string dir;

        public static string AppDataDirectory
        {
            get
            {
                dir ??= Environment.GetEnvironmentVariable("LANVEDOR_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".lanvedor");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
