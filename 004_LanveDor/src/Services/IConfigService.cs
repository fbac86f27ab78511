/*
 * Refit client fetching the app Config from /mobile/api/config as an observable.
 */
using System;
using System.Net.Http;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface IConfigService
    {
        [Get("/mobile/api/config")]
        IObservable<Config> GetConfiguration();
    }
}
