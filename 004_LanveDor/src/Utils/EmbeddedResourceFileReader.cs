/*
 * Reads embedded resources of the assembly that holds this class, as text or as raw bytes. Both
 * read methods first turn the file path into a manifest resource name the same way, and throw
 * FileNotFoundException when nothing matches.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace LanveDor.Utils
{
    /// <summary>
    /// Reads files shipped inside the LanveDor assembly as embedded resources,
    /// e.g. "DemoModeData.jobs.1.json".
    /// </summary>
    public class EmbeddedResourceFileReader : IFileReader
    {
        private readonly Assembly assembly = typeof(EmbeddedResourceFileReader).GetTypeInfo().Assembly;

        public string ReadFile(string filePath)
        {
            using (var stream = OpenResource(filePath))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        public byte[] ReadFileBytes(string filePath)
        {
            using (var stream = OpenResource(filePath))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private Stream OpenResource(string filePath)
        {
            // Slashes become dots, and a name may match exactly or as a dot-separated suffix, so
            // "DemoModeData/jobs.1.json" finds a resource with any prefix ending in
            // ".DemoModeData.jobs.1.json"; when several match, the first one listed wins.
            var fileName = filePath.Replace('/', '.').Replace('\\', '.');
            var resourceName = assembly.GetManifestResourceNames()
                                       .FirstOrDefault(name => name == fileName || name.EndsWith("." + fileName, StringComparison.Ordinal));

            if (resourceName == null)
            {
                throw new FileNotFoundException($"No embedded resource named {filePath}", filePath);
            }

            return assembly.GetManifestResourceStream(resourceName);
        }
    }
}
