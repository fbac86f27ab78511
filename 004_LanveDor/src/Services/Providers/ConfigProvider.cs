/*
 * Wraps IConfigRepository and keeps the last configuration it delivered in CurrentConfiguration.
 * Both Refresh and RefreshWithCache pass each emitted Config through OnConfigReturned, which
 * stores it before handing it on, so the property changes only once a caller subscribes.
 * PersistCurrentConfiguration writes that stored value back through the repository.
 */
using System;
using System.Reactive.Linq;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;

namespace LanveDor.Services.Providers
{
    public class ConfigProvider : IConfigProvider
    {
        public ConfigProvider(IConfigRepository configService)
        {
            ConfigRepository = configService;
        }
        IConfigRepository ConfigRepository { get; }

        public Config CurrentConfiguration { get; set; }

        public IObservable<Config> Refresh()
        {
            return ConfigRepository.GetConfiguration()
                                   .Select(OnConfigReturned);
        }

        public bool HasCachedData() => ConfigRepository.HasCachedData();

        Config OnConfigReturned(Config config)
        {
            // A null config throws inside Select, so the observable errors and the previous
            // configuration is kept.
            CurrentConfiguration = config ?? throw new ArgumentNullException(nameof(config));
            return config;
        }

        public IObservable<Config> RefreshWithCache()
        {
            return ConfigRepository.GetCachedConfiguration()
                                   .Select(OnConfigReturned);
        }

        public void PersistCurrentConfiguration()
        {
            ConfigRepository.PersistConfiguration(CurrentConfiguration);
        }
    }
}
