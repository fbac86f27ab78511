// Stand-in for Xamarin.Essentials.AppInfo and VersionTracking. The phone sets the running brand app's identity (the setters);
// until then it is the entry assembly's. Versions launched so far are kept in versiontracking.json in the data folder.
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        static readonly AssemblyName entry = (Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly).GetName();

        public static string Name { get; set; } = entry.Name;

        public static string PackageName { get; set; } = entry.Name.ToLowerInvariant();

        public static string VersionString { get; set; } = $"{entry.Version.Major}.{entry.Version.Minor}.{Math.Max(entry.Version.Build, 0)}";

        public static string BuildString { get; set; } = Math.Max(entry.Version.Revision, 0).ToString();
    }

    public static class VersionTracking
    {
        static readonly DataFile file = new DataFile("versiontracking.json");
        static bool tracked;
        static string[] versions, builds;
        static bool firstLaunchEver, firstLaunchForBuild;

        // On first use: read the versions and builds launched before, then record this one (as Essentials' Track()).
        static void Track()
        {
            lock (file)
            {
                if (tracked)
                    return;
                string[] List(JsonObject values, string key) =>
                    values[key] is JsonArray items ? items.Select(i => (string)i).ToArray() : new string[0];
                file.Change(values =>
                {
                    versions = List(values, "versions");
                    builds = List(values, "builds");
                    firstLaunchEver = versions.Length == 0;
                    firstLaunchForBuild = !builds.Contains(AppInfo.BuildString);
                    if (!versions.Contains(AppInfo.VersionString))
                        versions = versions.Append(AppInfo.VersionString).ToArray();
                    if (firstLaunchForBuild)
                        builds = builds.Append(AppInfo.BuildString).ToArray();
                    values["versions"] = new JsonArray(versions.Select(v => (JsonNode)v).ToArray());
                    values["builds"] = new JsonArray(builds.Select(b => (JsonNode)b).ToArray());
                });
                tracked = true;
            }
        }

        /// <summary>
        /// Essentials returns the second-to-last entry of the history whatever the current one is;
        /// this returns the entry just before the current one's position, which differs when an
        /// older version or build is launched again.
        /// </summary>
        static string Previous(string[] history, string current)
        {
            var index = Array.IndexOf(history, current);
            return index > 0 ? history[index - 1] : null;
        }

        public static bool IsFirstLaunchEver
        {
            get { Track(); return firstLaunchEver; }
        }

        public static bool IsFirstLaunchForCurrentBuild
        {
            get { Track(); return firstLaunchForBuild; }
        }

        public static string CurrentVersion => AppInfo.VersionString;

        public static string CurrentBuild => AppInfo.BuildString;

        public static string PreviousVersion
        {
            get { Track(); return Previous(versions, CurrentVersion); }
        }

        public static string PreviousBuild
        {
            get { Track(); return Previous(builds, CurrentBuild); }
        }
    }
}
