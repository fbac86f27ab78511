// Stand-in for the Airship .NET wrapper (anonymised ElnoNix.NETStandard): keeps the push settings the app gives it.
namespace ElnoNix.NETStandard
{
    public class Airship
    {
        public static Airship Instance { get; } = new Airship();

        public bool UserNotificationsEnabled { get; set; }

        public string NamedUser { get; set; }
    }
}

// Namespaces the app imports without using a member of them: each only holds a marker that makes it exist.
namespace ElnoNix.NETStandard.Model
{
    static class NamespaceMarker { }
}

namespace AirshipBindings
{
    static class NamespaceMarker { }
}

namespace AirshipBindings.Services
{
    static class NamespaceMarker { }
}

namespace AirshipBindings.Models.Inbox
{
    static class NamespaceMarker { }
}
