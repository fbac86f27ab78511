// Stand-in for Xamarin.Essentials.Launcher and Browser: what the app opens is reported on the phone screen (Platform.Opened).
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public class ReadOnlyFile
    {
        public ReadOnlyFile(string fullPath, string contentType)
        {
            FullPath = fullPath;
            ContentType = contentType;
        }

        public string FullPath { get; }

        public string ContentType { get; }
    }

    public class OpenFileRequest
    {
        public ReadOnlyFile File { get; set; }
    }

    public static class Launcher
    {
        public static Task OpenAsync(OpenFileRequest request)
        {
            if (!System.IO.File.Exists(request.File.FullPath))
                throw new FileNotFoundException("File to open not found", request.File.FullPath);
            Platform.Open($"file {request.File.FullPath} ({request.File.ContentType})");
            return Task.CompletedTask;
        }
    }

    public static class Browser
    {
        /// <summary>
        /// The launch mode is ignored here, whereas Essentials picks an in-app browser or the
        /// external browser app by it.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Platform.Open($"browser {uri}");
            return Task.CompletedTask;
        }
    }
}
