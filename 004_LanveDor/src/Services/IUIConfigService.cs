/*
 * Refit contract that fetches the UI configuration as an observable.
 */
using System;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface IUIConfigService
    {
        [Get("/mobile/api/PreConfig/GetUIConfig")]
        IObservable<UIConfig> GetUIConfig();
    }
}
