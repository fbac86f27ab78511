/*
 * Clears the cache fully or keeps startup data, resets app events, and reports whether the cache
 * is empty.
 */
using LanveDor.Services.Models;
using System.Reactive;
using Akavache;

namespace LanveDor.Services
{
    public interface ICacheService
    {
        void Clear();
        void ClearAndKeepStartupData();
        void ResetAppEvents();
        bool IsEmpty();
    }
}
