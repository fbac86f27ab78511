/*
 * Turns a JObject of consent values into an IAB TCF v2 core string and stores it, along with
 * related values, through IPreferences. buildStringFromValues appends each field as '0'/'1'
 * characters to one StringBuilder, in the fixed order of the core segment. It uses appendInt for
 * fixed-width numbers, bitField for id sets and rangeEntries for run lists, then toBase64Url packs
 * the characters into bytes. getAllTCFStringsFromLocalStorage reads back only the keys listed in
 * storedKeys, so that table must name the same keys as the Set calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    /// <summary>
    /// Builds the IAB TCF v2 consent string (core segment) from the values buildTCF2Strings collects and stores it,
    /// with the values apps read, under the IABTCF_ keys of the IAB in-app storage.
    /// </summary>
    public class TCFv2Encoder
    {
        private readonly IPreferences Preferences;

        // keys written by buildStringFromValues; true for the int values
        private static readonly Dictionary<string, bool> storedKeys = new Dictionary<string, bool>
        {
            { "IABTCF_TCString", false },
            { "IABTCF_CmpSdkID", true },
            { "IABTCF_CmpSdkVersion", true },
            { "IABTCF_PolicyVersion", true },
            { "IABTCF_gdprApplies", true },
            { "IABTCF_PublisherCC", false },
            { "IABTCF_PurposeOneTreatment", true },
            { "IABTCF_UseNonStandardTexts", true },
            { "IABTCF_PurposeConsents", false },
            { "IABTCF_PurposeLegitimateInterests", false },
            { "IABTCF_SpecialFeaturesOptIns", false },
            { "IABTCF_VendorConsents", false },
            { "IABTCF_VendorLegitimateInterests", false }
        };

        internal TCFv2Encoder(IPreferences preferences)
        {
            Preferences = preferences;
        }

        /// <summary>
        /// Encodes the core segment (IAB TCF v2 bit layout, base64url without padding), stores it and returns it.
        /// PublisherRestrictions is read as { purposeId: { vendorId: restrictionType } }.
        /// </summary>
        public string buildStringFromValues(JObject values)
        {
            // Each scalar read here must be present: for a missing key the indexer returns null
            // and the call on it throws before anything is stored. The id lists and
            // PublisherRestrictions may be absent, and they then encode as empty.
            var bits = new StringBuilder();
            appendInt(bits, values["Version"].ToObject<long>(), 6);
            appendInt(bits, deciseconds(values["Created"].ToObject<DateTime>()), 36);
            appendInt(bits, deciseconds(values["LastUpdated"].ToObject<DateTime>()), 36);
            appendInt(bits, values["CmpId"].ToObject<long>(), 12);
            appendInt(bits, values["CmpVersion"].ToObject<long>(), 12);
            appendInt(bits, values["ConsentScreen"].ToObject<long>(), 6);
            appendLetters(bits, values["ConsentLanguage"].ToString());
            appendInt(bits, values["VendorListVersion"].ToObject<long>(), 12);
            appendInt(bits, values["TcfPolicyVersion"].ToObject<long>(), 6);
            appendInt(bits, values["IsServiceSpecific"].ToObject<long>(), 1);
            appendInt(bits, values["UseNonStandardStacks"].ToObject<long>(), 1);
            // These fields have fixed widths, so ids outside 1–12 or 1–24 are dropped without
            // error.
            string specialFeatures = bitField(ids(values["SpecialFeatureOptins"]), 12);
            string purposesConsent = bitField(ids(values["PurposesConsent"]), 24);
            string purposesLI = bitField(ids(values["PurposesLITransparency"]), 24);
            bits.Append(specialFeatures).Append(purposesConsent).Append(purposesLI);
            appendInt(bits, values["PurposeOneTreatment"].ToObject<long>(), 1);
            appendLetters(bits, values["PublisherCC"].ToString());
            List<int> vendorConsents = ids(values["VendorConsents"]);
            List<int> vendorLI = ids(values["VendorLegitimateInterest"]);
            // Consents and legitimate interests each get their own section, and each section picks
            // its own encoding.
            appendVendorSection(bits, vendorConsents);
            appendVendorSection(bits, vendorLI);
            appendPublisherRestrictions(bits, values["PublisherRestrictions"] as JObject);

            string tcString = toBase64Url(bits.ToString());

            // Storing starts only after encoding has finished. gdprApplies is read only here, so
            // if it is missing the call throws after the first four keys have been stored.
            Preferences.Set("IABTCF_TCString", tcString);
            Preferences.Set("IABTCF_CmpSdkID", values["CmpId"].ToObject<int>());
            Preferences.Set("IABTCF_CmpSdkVersion", values["CmpVersion"].ToObject<int>());
            Preferences.Set("IABTCF_PolicyVersion", values["TcfPolicyVersion"].ToObject<int>());
            Preferences.Set("IABTCF_gdprApplies", values["gdprApplies"].ToObject<int>());
            // Stored upper-cased; the encoded copy is upper-cased too, inside appendLetters.
            Preferences.Set("IABTCF_PublisherCC", values["PublisherCC"].ToString().ToUpperInvariant());
            Preferences.Set("IABTCF_PurposeOneTreatment", values["PurposeOneTreatment"].ToObject<int>());
            Preferences.Set("IABTCF_UseNonStandardTexts", values["UseNonStandardStacks"].ToObject<int>());
            Preferences.Set("IABTCF_PurposeConsents", purposesConsent);
            Preferences.Set("IABTCF_PurposeLegitimateInterests", purposesLI);
            Preferences.Set("IABTCF_SpecialFeaturesOptIns", specialFeatures);
            // Unlike the TC string, these two values are always plain bit fields as long as the
            // highest vendor id. For example, ids [2,5] give "01001", and an empty list gives "".
            Preferences.Set("IABTCF_VendorConsents", bitField(vendorConsents, vendorConsents.DefaultIfEmpty(0).Max()));
            Preferences.Set("IABTCF_VendorLegitimateInterests", bitField(vendorLI, vendorLI.DefaultIfEmpty(0).Max()));
            return tcString;
        }

        /// <summary>
        /// The IABTCF_ values stored by the last build, by key.
        /// </summary>
        public JObject getAllTCFStringsFromLocalStorage()
        {
            var answer = new JObject();
            foreach (var key in storedKeys)
            {
                if (Preferences.ContainsKey(key.Key))
                {
                    // The bool in storedKeys selects the int or string Get. Keys that were never
                    // stored are left out of the result rather than filled with defaults.
                    answer[key.Key] = key.Value ? new JValue(Preferences.Get(key.Key, 0)) : new JValue(Preferences.Get(key.Key, ""));
                }
            }
            return answer;
        }

        private static List<int> ids(JToken array)
        {
            // Returns sorted, duplicate-free ids, which rangeEntries needs to merge runs; for
            // example, [5,1,5,2] gives [1,2,5]. A null token gives an empty list.
            return array == null ? new List<int>() : array.Select(t => t.ToObject<int>()).Distinct().OrderBy(i => i).ToList();
        }

        private static long deciseconds(DateTime date)
        {
            // Milliseconds since the Unix epoch in UTC, divided by 100 and truncated by the cast;
            // for example, 1.5 s after the epoch gives 15.
            return (long)((date.ToUniversalTime() - DateTime.UnixEpoch).TotalMilliseconds / 100);
        }

        private static void appendInt(StringBuilder bits, long value, int length)
        {
            // Keeps only the low length bits: 70 in 6 bits is 1000110, cut to 000110 (6). A
            // negative long converts to its 64-bit two's complement, and the low bits of that are
            // kept.
            string binary = Convert.ToString(value, 2).PadLeft(length, '0');
            bits.Append(binary.Substring(binary.Length - length));
        }

        // two letters, each as its offset from 'A' in 6 bits
        private static void appendLetters(StringBuilder bits, string letters)
        {
            string upper = letters.ToUpperInvariant();
            // "en" gives E=4 (000100) and N=13 (001101). At least two characters are needed, or
            // the indexing throws. A character before 'A' gives a negative value, of which only
            // the low 6 bits are kept.
            appendInt(bits, upper[0] - 'A', 6);
            appendInt(bits, upper[1] - 'A', 6);
        }

        // position n-1 is '1' when id n is in the list
        private static string bitField(List<int> ids, int length)
        {
            // For example, ids [1,3] with length 4 give "1010". Ids outside 1..length are skipped,
            // and length 0 gives "".
            var field = new StringBuilder(new string('0', length));
            foreach (int id in ids)
            {
                if (id >= 1 && id <= length)
                {
                    field[id - 1] = '1';
                }
            }
            return field.ToString();
        }

        // MaxVendorId, then the shorter of a bit field and a range list
        private static void appendVendorSection(StringBuilder bits, List<int> vendorIds)
        {
            int maxVendorId = vendorIds.DefaultIfEmpty(0).Max();
            appendInt(bits, maxVendorId, 16);
            string ranges = rangeEntries(vendorIds);
            // The bit field costs maxVendorId bits. For [1,2,3,10], runs 1–3 and 10 cost 12+33+17
            // = 62 bits, which is more than 10, so the bit field is used. An empty list has max 0
            // against a 12-bit range list, so it writes 16 zero bits, a 0 flag and no field.
            if (ranges.Length < maxVendorId)
            {
                appendInt(bits, 1, 1);
                bits.Append(ranges);
            }
            else
            {
                appendInt(bits, 0, 1);
                bits.Append(bitField(vendorIds, maxVendorId));
            }
        }

        // NumEntries (12 bits), then per run of consecutive ids: IsARange, StartOrOnlyVendorId[, EndVendorId]
        private static string rangeEntries(List<int> vendorIds)
        {
            var runs = new List<int[]>();
            foreach (int id in vendorIds)
            {
                // Extends the last run when id directly follows its end; this merges correctly
                // only on ascending input. For example, [1,2,3,7] gives runs [1,3] and [7,7].
                if (runs.Count > 0 && runs[runs.Count - 1][1] == id - 1)
                {
                    runs[runs.Count - 1][1] = id;
                }
                else
                {
                    runs.Add(new int[] { id, id });
                }
            }
            var bits = new StringBuilder();
            appendInt(bits, runs.Count, 12);
            foreach (int[] run in runs)
            {
                // A single id costs 17 bits and a range costs 33.
                bool isRange = run[1] > run[0];
                appendInt(bits, isRange ? 1 : 0, 1);
                appendInt(bits, run[0], 16);
                if (isRange)
                {
                    appendInt(bits, run[1], 16);
                }
            }
            return bits.ToString();
        }

        // NumPubRestrictions, then per purpose and restriction type: PurposeId, RestrictionType and the vendors as ranges
        private static void appendPublisherRestrictions(StringBuilder bits, JObject restrictions)
        {
            var entries = new List<string>();
            if (restrictions != null)
            {
                foreach (JProperty purpose in restrictions.Properties())
                {
                    // Property names are vendor ids and values are restriction types, so grouping
                    // by value gives one entry per purpose and type. For example,
                    // {"2":{"10":1,"11":1,"12":0}} gives (2,0,[12]) then (2,1,[10,11]). A
                    // non-numeric name makes int.Parse throw.
                    var vendorsByType = ((JObject)purpose.Value).Properties()
                        .GroupBy(v => v.Value.ToObject<int>(), v => int.Parse(v.Name));
                    foreach (var type in vendorsByType.OrderBy(g => g.Key))
                    {
                        var entry = new StringBuilder();
                        // Purposes follow property order. Purpose ids keep only their low 6 bits
                        // and types their low 2 bits.
                        appendInt(entry, int.Parse(purpose.Name), 6);
                        appendInt(entry, type.Key, 2);
                        entry.Append(rangeEntries(type.Distinct().OrderBy(i => i).ToList()));
                        entries.Add(entry.ToString());
                    }
                }
            }
            // With null or empty restrictions, only 12 zero bits are written.
            appendInt(bits, entries.Count, 12);
            foreach (string entry in entries)
            {
                bits.Append(entry);
            }
        }

        private static string toBase64Url(string bitString)
        {
            // Pads with '0' to a whole number of bytes: 10 bits become 16, giving 2 bytes.
            string padded = bitString.PadRight((bitString.Length + 7) / 8 * 8, '0');
            var bytes = new byte[padded.Length / 8];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(padded.Substring(i * 8, 8), 2);
            }
            // Makes base64url: the '=' padding is removed, and '+' and '/' become '-' and '_'.
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// The shared encoder writes through PreferencesProxy.sharedInstance, so its IABTCF_ values
        /// also reach profile.json while a profile directory is set.
        /// </summary>
        private static readonly TCFv2Encoder instance = new TCFv2Encoder(PreferencesProxy.sharedInstance);
        public static TCFv2Encoder sharedInstance { get; } = instance;
    }
}
