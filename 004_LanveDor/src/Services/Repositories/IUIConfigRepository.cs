/*
 * UIConfig access matching IConfigRepository: a fresh fetch, the cached copy, a stored-copy check,
 * and persistence of a given configuration.
 */
using System;
using System.Reactive.Linq;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Utils;

namespace LanveDor.Services.Repositories
{
    public interface IUIConfigRepository
    {
        IObservable<UIConfig> GetUIConfiguration();
        IObservable<UIConfig> GetCachedUIConfiguration();
        bool HasCachedData();
        void PersistUIConfiguration(UIConfig config);
    }
}
