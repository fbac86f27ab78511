/*
 * Describes the app's two supported languages, each pairing a culture, a short code and a resource
 * key whose localized text becomes the display name. AvailableLanguages lists them English first,
 * then Spanish.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LanveDor.Common;

namespace LanveDor.Services.Models
{
    public class Language
    {
        //Constants
        public const string ENGLISH_CODE = "en";
        public const string ENGLISH_CULTURE_CODE = "en-us";
        public const string SPANISH_CODE = "es";
        public const string SPANISH_CULTURE_CODE = "es-es";

        //Default Languages
        public static readonly Language ENGLISH = new Language("en-us", "en", "English");
        public static readonly Language SPANISH = new Language("es-es", "es", "Spanish");
        /// <summary>
        /// Must stay below ENGLISH and SPANISH, because static fields initialize in textual order;
        /// moved above them, the list would hold nulls. Its entries are the same instances as those
        /// two fields.
        /// </summary>
        public static readonly List<Language> AvailableLanguages = new List<Language> { ENGLISH, SPANISH };

        //Language instance
        public CultureInfo Culture { get; set; }

        public string ShortCode { get; set; }

        //Set the key to look up the name
        public string ResourceKey { get; set; }

        //Read-only property to display the name of the localized language
        public string Name => ResourceHelper.GetString(ResourceKey);

        //Language Constructor
        public Language(string culture, string shortcode, string resourceKey)
        {
            // Only the exact, case-sensitive "es-es" selects the Spanish culture; any other input,
            // such as "ES-ES" or "fr-fr", falls back to English.
            Culture = culture.Equals(SPANISH_CULTURE_CODE) ? ResourceHelper.SPANISH_CULTURE : ResourceHelper.ENGLISH_CULTURE;
            ShortCode = shortcode;
            ResourceKey = resourceKey;
        }
    }
}
