/*
 * Fetches the app Config from the user-initiated service and keeps a copy under "config_cache" in
 * the blob cache. Blocking helpers test for that copy and write it.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using Akavache;
using Newtonsoft.Json;
using Polly;

namespace LanveDor.Services.Repositories
{
    public class ConfigRepository : BaseCachedRepository, IConfigRepository
	{
		public const string CONFIG_STORAGE_KEY = "config_cache";
        readonly IApiService<IConfigService> configService;

        public ConfigRepository(IApiService<IConfigService> configService,
                                          IConnectivityService connectivityService,
                                          IBlobCache cache) : base(connectivityService, cache)
        {
			this.configService = configService;
        }

        public IObservable<Models.Config> GetConfiguration()
        {
            // Hands the fetch method group and the storage key to the base Memorize; the fetch is
            // not invoked here.
            return Memorize(configService.UserInitiated.GetConfiguration, CONFIG_STORAGE_KEY);
        }

        public IObservable<Models.Config> GetCachedConfiguration()
        {
            return GetObjectOrDefault<Models.Config>(CONFIG_STORAGE_KEY);
        }

        public bool HasCachedData()
        {
            try
            {
                // Blocks the calling thread until the read completes. A missing key and a stored
                // null both give false.
                return cache.GetObject<Models.Config>(CONFIG_STORAGE_KEY).Wait() != null;
            }
            catch (KeyNotFoundException)
            {
                return false;
            }
        }

        public void PersistConfiguration(Models.Config configuration) {
			// Wait blocks until the insert finishes, so a read that follows sees the new value.
			cache.InsertObject(CONFIG_STORAGE_KEY, configuration).Wait();
		}
	}
}
