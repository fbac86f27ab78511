/*
 * IApiService exposes five TApi clients, named Speculative, UserInitiated, Background, Special and
 * Preliminary, along with the token provider. IAppSettingsService exposes the settings plugin's
 * current ISettings.
 */
using Refit;
using LanveDor.Services.Providers;
using LanveDor.Services.Models;
using System.Net.Http;

namespace LanveDor.Services
{
    /// <summary>
    /// Api service.
    /// </summary>
    public interface IApiService<TApi>
    {
        TApi Speculative { get; }
        TApi UserInitiated { get; }
        TApi Background { get; }
        TApi Special { get; }
        TApi Preliminary { get; }
        IAuthTokenProvider AuthTokenProvider { get; }
    }

    public interface IAppSettingsService
    {
        Plugin.Settings.Abstractions.ISettings Current { get; }
    }
}
