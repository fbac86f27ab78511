/*
 * Looks up localized strings in the "LanveDor.Common.Strings" resources of the assembly containing
 * Constants, in English (en-US) or Spanish (es-es). Before each lookup, GetString and
 * GetLocalizedDayOfWeek recompute the culture from a stored preference, then the user provider's
 * last language, then the device culture, and persist the choice. The culture and the provider are
 * static and shared by all callers. Missing keys fall back to the key text.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using LanveDor.Services.Providers;
using Xamarin.Essentials;

namespace LanveDor.Common
{
    public static class ResourceHelper
    {
        private const string ResourceId = "LanveDor.Common.Strings";

        private static CultureInfo cultureInfo;

        private static IUserProvider userProvider;

        /// <summary>
        /// Stores the provider used as the second fallback, then recomputes the culture at once so
        /// later lookups already reflect the user's language.
        /// </summary>
        public static void SetUserProvider(IUserProvider userProvider)
        {
            ResourceHelper.userProvider = userProvider;
            UpdateCurrentCulture();
        }

        public static string GetString(string key)
        {
            return GetString(key, false);
        }

        public static string GetString(string key, bool allCaps)
        {
            UpdateCurrentCulture();

            var result = resourceManager.GetString(key, cultureInfo);

            if (result == null)
            {
                // A missing key returns the key itself, so GetString("Foo") gives "Foo" instead of
                // null.
                result = key;
            }

            if (!allCaps)
            {
                return result;
            } else
            {
                return result.ToUpper();
            }
        }

        public static string GetFormattedString(string key, params object[] parameters)
        {
            // The parameters fill the looked-up template, and string.Format throws if it
            // references more placeholders than are supplied.
            return string.Format(GetString(key), parameters);
        }

        public static string GetEnglishString(string key, bool allCaps = false)
        {
            // Reads the English resources directly without calling UpdateCurrentCulture, so the
            // stored culture is left as it was.
            var result = resourceManager.GetString(key, ENGLISH_CULTURE);

            if (result == null)
            {
                result = key;
            }

            if (!allCaps)
            {
                return result;
            }
            else
            {
                return result.ToUpper();
            }
        }

        public static string GetLocalizedDayOfWeek(DayOfWeek dayOfWeek, bool allCaps = false)
        {
            UpdateCurrentCulture();

            var result = cultureInfo.DateTimeFormat.GetDayName(dayOfWeek);

            if (!allCaps)
            {
                return result;
            }
            else
            {
                return result.ToUpper();
            }
        }

        private static void UpdateCurrentCulture()
        {
            try
            {
                if (DeviceInfo.Platform == DevicePlatform.Unknown)
                {
                    // An unknown device platform forces English and never reads or writes
                    // Preferences.
                    cultureInfo = ENGLISH_CULTURE;
                }
                else
                {
                    if (Preferences.ContainsKey("User_Preferred_Language"))
                    {
                        // Any stored value other than "SPANISH", compared case-insensitively,
                        // selects English.
                        cultureInfo = Preferences.Get("User_Preferred_Language", "ENGLISH").ToUpper() == "SPANISH" ?
                                      SPANISH_CULTURE : ENGLISH_CULTURE;
                    }
                    else
                    {
                        var language = userProvider?.GetLastUserLanguage();

                        if (!string.IsNullOrWhiteSpace(language))
                        {
                            cultureInfo = language.ToUpper() == "SPANISH" ?
                                          SPANISH_CULTURE : ENGLISH_CULTURE;

                            // Persisting the language makes later calls take the stored-preference
                            // branch, so the provider is consulted only while nothing is stored.
                            Preferences.Set("User_Preferred_Language", language);
                        }
                        else
                        {
                            //No User Preference, set to their current culture language

                            cultureInfo = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.Equals("es") ? SPANISH_CULTURE : ENGLISH_CULTURE;
                            // Any Spanish device culture, whatever its region, is stored as
                            // "SPANISH"; every other language is stored as "ENGLISH".
                            Preferences.Set("User_Preferred_Language", CultureInfo.CurrentCulture.TwoLetterISOLanguageName.Equals("es") ? "SPANISH" : "ENGLISH");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure is logged and the previous culture is kept.
                Log.Error(e);
            }
        }

        static readonly ResourceManager resourceManager = new ResourceManager(ResourceId, typeof(Constants).GetTypeInfo().Assembly);

        public static readonly CultureInfo ENGLISH_CULTURE = new CultureInfo("en-US");
        public static readonly CultureInfo SPANISH_CULTURE = new CultureInfo("es-es");
    }
}
