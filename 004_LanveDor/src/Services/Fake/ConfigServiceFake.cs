/*
 * Serves the configuration held in demo storage, delayed by the storage's latency so callers
 * receive it asynchronously.
 */
using System;
using System.Reactive.Linq;
using LanveDor.DemoMode;
using LanveDor.Services.Models;

namespace LanveDor.Services.Fake
{
    public class ConfigServiceFake : IConfigService
    {
        readonly IDemoModeStorage storage;

        public ConfigServiceFake(IDemoModeStorage storage)
        {
            this.storage = storage;
        }

        public IObservable<Config> GetConfiguration() => storage.GetConfig().Delay(storage.Latency);
    }
}
