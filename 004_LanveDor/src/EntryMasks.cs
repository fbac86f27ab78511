/*
 * Exposes a phone mask effect, and each read of PHONE builds a new instance.
 */
using LanveDor.Controls.Effects;

namespace LanveDor
{
    public static class EntryMasks
    {
        public static PhoneMaskEffect PHONE => new PhoneMaskEffect();
    }
}
