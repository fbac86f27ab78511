/*
 * Supplies a secure-storage URL, an associated header key and a file identifier, all read-only.
 */
using Akavache;
using System.Reactive.Linq;
using LanveDor.Extensions;
using LanveDor.Utils;

namespace LanveDor.Services.Providers
{
    public interface ISecureStorageUrlProvider
    {
        string SecureStorageUrl { get; }
        string SecureStorageHeaderKey { get; }
        string FileID { get; }
    }
}
