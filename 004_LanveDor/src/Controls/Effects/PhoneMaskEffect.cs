/*
 * A RoutingEffect for the platform phone mask; its static FormatPhone builds the masked text from
 * up to ten digits of any input.
 */
using System.Linq;
using Xamarin.Forms;

namespace LanveDor.Controls.Effects
{
    /// <summary>
    /// Formats an entry's text as a US phone number while typing: (123) 456-7890.
    /// </summary>
    public class PhoneMaskEffect : RoutingEffect
    {
        public PhoneMaskEffect() : base("LanveDor.PhoneMaskEffect")
        {
        }

        public static string FormatPhone(string phone)
        {
            // Non-digits are dropped and digits past the tenth are ignored; null is treated as
            // empty.
            var digits = new string((phone ?? string.Empty).Where(char.IsDigit).Take(10).ToArray());

            if (digits.Length == 0) return string.Empty;
            if (digits.Length <= 3) return $"({digits}";
            // For example, "55512" gives "(555) 12", and seven or more digits add the dash, as in
            // "(555) 123-4".
            if (digits.Length <= 6) return $"({digits.Substring(0, 3)}) {digits.Substring(3)}";
            return $"({digits.Substring(0, 3)}) {digits.Substring(3, 3)}-{digits.Substring(6)}";
        }
    }
}
