// Stand-in for Xamarin.CommunityToolkit: the app imports its Extensions and Markup namespaces but uses no member of them,
// so each namespace only holds a marker that makes it exist.
namespace Xamarin.CommunityToolkit.Extensions
{
    static class NamespaceMarker { }
}

namespace Xamarin.CommunityToolkit.Markup
{
    static class NamespaceMarker { }
}
