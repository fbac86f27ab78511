/*
 * Wraps IUIConfigRepository and keeps the last UI configuration it delivered in
 * CurrentUIConfiguration. A network refresh is bounded by a timeout and retried once, while
 * RefreshWithCache reads the stored copy. Both paths store each value through OnConfigReturned
 * only when subscribed, and PersistCurrentUIConfiguration writes the held value back.
 */
using System;
using System.Reactive.Linq;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;

namespace LanveDor.Services.Providers
{
    public class UIConfigProvider : IUIConfigProvider
    {
        public UIConfigProvider(IUIConfigRepository configService)
        {
            UIConfigRepository = configService;
        }
        IUIConfigRepository UIConfigRepository { get; }

        public UIConfig CurrentUIConfiguration { get; set; }

        public IObservable<UIConfig> Refresh()
        {
            // Each attempt may take 25 s before Timeout errors it. Retry(2) resubscribes once
            // after any error, so at most two attempts (about 50 s) run before the error reaches
            // the subscriber. A null config throws after Retry and is not retried.
            return UIConfigRepository.GetUIConfiguration()
                                   .Timeout(TimeSpan.FromSeconds(25))
                                   .Retry(2)
                                   .Select(OnConfigReturned);
        }

        public bool HasCachedData() => UIConfigRepository.HasCachedData();

        UIConfig OnConfigReturned(UIConfig config)
        {
            CurrentUIConfiguration = config ?? throw new ArgumentNullException(nameof(config));
            return config;
        }

        public IObservable<UIConfig> RefreshWithCache()
        {
            return UIConfigRepository.GetCachedUIConfiguration()
                                     .Select(OnConfigReturned);
        }

        public void PersistCurrentUIConfiguration()
        {
            UIConfigRepository.PersistUIConfiguration(CurrentUIConfiguration);
        }
    }
}
