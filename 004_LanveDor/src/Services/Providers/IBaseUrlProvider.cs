/*
 * Supplies the base URL as a read-only string.
 */
using Akavache;
using System.Reactive.Linq;
using LanveDor.Extensions;
using LanveDor.Utils;

namespace LanveDor.Services.Providers
{
    public interface IBaseUrlProvider
    {
        string BaseUrl { get; }
    }
}
