/*
 * Fetches UIConfig and keeps a copy under "ui_config_cache" in the blob cache. It follows
 * ConfigRepository but uses the service's Preliminary client instead of UserInitiated.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Akavache;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public class UIConfigRepository : BaseCachedRepository, IUIConfigRepository
    {
        public const string CONFIG_STORAGE_KEY = "ui_config_cache";
        private IApiService<IUIConfigService> configService;

        public UIConfigRepository(IApiService<IUIConfigService> configService, IConnectivityService connectivityService, IBlobCache cache) : base(connectivityService, cache)
        {
            this.configService = configService;
        }

        public IObservable<UIConfig> GetUIConfiguration()
        {
            // Passes the Preliminary fetch method group and the key to the base Memorize, without
            // invoking the fetch here.
            return Memorize(configService.Preliminary.GetUIConfig, CONFIG_STORAGE_KEY);
        }

        public IObservable<UIConfig> GetCachedUIConfiguration()
        {
            return GetObjectOrDefault<UIConfig>(CONFIG_STORAGE_KEY);
        }

        public bool HasCachedData()
        {
            try
            {
                // Blocks the calling thread; a missing key or a stored null gives false.
                return cache.GetObject<UIConfig>(CONFIG_STORAGE_KEY).Wait() != null;
            }
            catch(KeyNotFoundException)
            {
                return false;
            }
        }

        public void PersistUIConfiguration(UIConfig configuration)
        {
            // Waits for the write, so a read that follows sees it.
            cache.InsertObject<UIConfig>(CONFIG_STORAGE_KEY, configuration).Wait();
        }
    }
}
