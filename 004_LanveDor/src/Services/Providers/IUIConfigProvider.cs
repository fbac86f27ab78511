/*
 * UI counterpart of the config provider: the current UIConfig, fresh or cache-backed refresh, a
 * stored-data check and persistence.
 */
using System;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;

namespace LanveDor.Services.Providers
{
    public interface IUIConfigProvider
    {
        UIConfig CurrentUIConfiguration { get; }
        IObservable<UIConfig> Refresh();

        bool HasCachedData();
        IObservable<UIConfig> RefreshWithCache();
        void PersistCurrentUIConfiguration();
    }
}
