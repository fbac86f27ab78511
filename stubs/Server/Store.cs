// Stand-in for the back ends' data: the state of every server, held in memory, seeded from data.json at start.
// Day offsets in data.json ("today", "today+3", "today-20 08:30") become dates when loaded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public class Token
    {
        public string Value;
        public string Kind; // access, refresh, scheduling, referral
        public JObject Account;
        public DateTime Expires;
    }

    public class Store
    {
        public const string DateFormat = "yyyy-MM-dd'T'HH:mm:ss";
        static readonly Regex RelativeDate = new Regex(@"^today([+-]\d+)?(?:[ T](\d{1,2}):(\d{2}))?$");

        public readonly object Lock = new object();
        public JObject Data { get; }
        public JArray Accounts => (JArray)Data["users"];
        public JArray ResetPasswordEmails { get; } = new JArray();
        readonly Dictionary<string, Token> tokens = new Dictionary<string, Token>();

        public Store(string dataPath)
        {
            using var reader = new JsonTextReader(new StreamReader(dataPath)) { DateParseHandling = DateParseHandling.None };
            Data = JObject.Load(reader);
            foreach (var value in Data.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
            {
                var match = RelativeDate.Match((string)value);
                if (match.Success)
                {
                    var date = DateTime.Today.AddDays(match.Groups[1].Success ? int.Parse(match.Groups[1].Value) : 0);
                    if (match.Groups[2].Success)
                        date = date.AddHours(int.Parse(match.Groups[2].Value)).AddMinutes(int.Parse(match.Groups[3].Value));
                    value.Value = Format(date);
                }
            }
        }

        public static string Format(DateTime date) => date.ToString(DateFormat, CultureInfo.InvariantCulture);

        public static DateTime Date(JToken token) =>
            token == null || token.Type == JTokenType.Null ? DateTime.MinValue : DateTime.Parse((string)token, CultureInfo.InvariantCulture);

        public JObject Account(string username) =>
            Accounts.OfType<JObject>().FirstOrDefault(a => string.Equals((string)a["username"], username, StringComparison.OrdinalIgnoreCase));

        public JObject AccountByOaeId(string oaeUserId) =>
            Accounts.OfType<JObject>().FirstOrDefault(a => (string)a["user"]["OaeUserId"] == oaeUserId);

        public Token Issue(JObject account, string kind)
        {
            var lifetime = (int)Data["tokenLifetimeSeconds"][kind];
            var token = new Token
            {
                Value = kind + "." + Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)).Replace('+', '-').Replace('/', '_'),
                Kind = kind,
                Account = account,
                Expires = DateTime.UtcNow.AddSeconds(lifetime),
            };
            tokens[token.Value] = token;
            return token;
        }

        // The token's state for this kind: null if unknown (or of another kind), else the token (check Expires).
        public Token Find(string value, string kind) =>
            value != null && tokens.TryGetValue(value, out var token) && token.Kind == kind ? token : null;

        public void Revoke(Token token) => tokens.Remove(token.Value);

        public void RevokeAll(JObject account)
        {
            foreach (var token in tokens.Values.Where(t => t.Account == account).ToList())
                tokens.Remove(token.Value);
        }

        // Appends to the account's activity (newest last), as the back end records what the user did.
        public static void AddActivity(JObject account, int activityType, string subject, string description)
        {
            ((JArray)account["activity"]).Add(new JObject
            {
                ["Subject"] = subject,
                ["Description"] = description,
                ["Date"] = Format(DateTime.Now),
                ["ActivityType"] = activityType,
            });
        }
    }
}
