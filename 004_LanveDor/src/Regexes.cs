/*
 * Holds shared compiled-once patterns for digit checks and a loose email shape.
 */
using System.Text.RegularExpressions;

namespace LanveDor
{
    public static class Regexes
    {
        /// <summary>
        /// Anchored at both ends, so the whole string must be one or more ASCII digits, and an
        /// empty string fails.
        /// </summary>
        public static readonly Regex NUMBER = new Regex(@"^[0-9]+$", RegexOptions.CultureInvariant);
        /// <summary>
        /// Unanchored and negated: it matches each single non-digit character, so replacing its
        /// matches with nothing leaves only digits.
        /// </summary>
        public static readonly Regex DIGITS_ONLY = new Regex(@"[^0-9]");
        public static readonly Regex EMAIL = new Regex(@"^([^@\s]+)@([^@\s]+)\.([^@\s]+)$", RegexOptions.CultureInvariant);
    }
}
