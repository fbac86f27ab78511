/*
 * Config access: a fresh fetch, the cached copy, a check for a stored copy, and a write of one.
 */
using System;
using System.Reactive.Linq;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Utils;

namespace LanveDor.Services.Repositories
{
    public interface IConfigRepository
    {
        IObservable<Config> GetConfiguration();
        IObservable<Config> GetCachedConfiguration();
        bool HasCachedData();
        void PersistConfiguration(Config config);
    }
}
