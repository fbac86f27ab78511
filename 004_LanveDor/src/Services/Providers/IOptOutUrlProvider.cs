/*
 * Supplies an opt-out URL and an associated header key.
 */
using Akavache;
using System.Reactive.Linq;
using LanveDor.Extensions;
using LanveDor.Utils;

namespace LanveDor.Services.Providers
{
    public interface IOptOutUrlProvider
    {
        string OptOutUrl { get; }
        string OptOutHeaderKey { get; }
    }
}
