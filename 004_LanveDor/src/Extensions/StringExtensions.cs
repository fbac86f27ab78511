/*
 * String helpers for blank checks, phone-number cleanup and platform-specific capitalization,
 * where blank means null, empty or whitespace-only.
 */
using System;

namespace LanveDor.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNotEmpty(this string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }

        public static string NullIfEmpty(this string text)
        {
            return string.IsNullOrWhiteSpace(text) ? null : text;
        }

        public static string CleanPhone(this string phone)
        {
            // A null input returns an empty string instead of throwing.
            if (phone == null)
            {
                return string.Empty;
            }

            // Remove everything but digits
            var cleanPhone = Regexes.DIGITS_ONLY.Replace(phone, string.Empty);

            // Trim to a maximum of 10 characters
            if (cleanPhone.IsNotEmpty()) cleanPhone = cleanPhone.Substring(0, Math.Min(cleanPhone.Length, 10));

            return cleanPhone ?? string.Empty;
        }

        public static string TrimPhone(this string phone)
        {
            // Only trailing spaces, parentheses and hyphens are removed, so "(555) " becomes
            // "(555", and a null input yields an empty string.
            return phone?.TrimEnd(' ', ')', '(', '-') ?? string.Empty;
        }

        public static string ToPlatformCapitalization(this string text)
        {
            // Only Android upper-cases the text, and there a null text throws
            // NullReferenceException.
            return VisualDesign.IsAndroid ? text.ToUpper() : text;
        }
    }
}
