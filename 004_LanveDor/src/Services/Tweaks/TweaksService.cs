/*
 * Hands out tweak values of string, int, long, short and bool type, each looked up by name and
 * given a default.
 */
using LanveDor.Services.Models;

namespace LanveDor.Services.Tweaks
{
    public interface ITweaksService
    {
        ITweakValue<string> GetStringTweak(string name, string defaultValue);
        ITweakValue<int> GetIntTweak(string name, int defaultValue);
        ITweakValue<long> GetLongTweak(string name, long defaultValue);
        ITweakValue<short> GetShortTweak(string name, short defaultValue);
        ITweakValue<bool> GetBooleanTweak(string name, bool defaultValue);
    }
}
