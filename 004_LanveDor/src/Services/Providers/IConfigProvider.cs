/*
 * Holds the current Config and refreshes it either fresh or through the cache. It also checks for
 * stored data and persists the current configuration.
 */
using System;
using System.Reactive.Linq;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;
using LanveDor.Utils;

namespace LanveDor.Services.Providers
{
    public interface IConfigProvider
    {
        Config CurrentConfiguration { get; }
        IObservable<Config> Refresh();

        bool HasCachedData();
        IObservable<Config> RefreshWithCache();
        void PersistCurrentConfiguration();
    }
}
