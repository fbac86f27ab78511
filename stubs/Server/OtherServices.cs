// Stand-in for the app's other servers: the Play Store page (version scraped), the opt-out service, the secure-storage file,
// the reset-password service, the Segment profile API, the consent SDK's data and consent addresses; and a read-only view of the
// server state on 127.0.0.1 (/_state, /_state/users/{name}) for tests and people.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class OtherServices
    {
        static readonly string[] Store = { "play.google.com" };
        static readonly string[] OptOut = { "api.optout.example" };
        static readonly string[] Storage = { "api.storage.example" };
        static readonly string[] Services = { "services.example" };
        static readonly string[] Segment = { "profiles.segment.com" };
        static readonly string[] ConsentData = { "mobile-data.solvitro.io", "mobile-data.cmp.example" };
        static readonly string[] ConsentLog = { "consent.cmp.example" };
        static readonly string[] Local = { "127.0.0.1", "localhost" };
        static JObject consent;
        // The brand logo the consent banner shows (a 1x1 PNG).
        const string Logo = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";

        public static void Map(Routes r)
        {
            consent = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "consent.json")));
            r.Map("GET", Store, "/store/apps/details", null, StorePage);
            r.Map("GET", OptOut, "/common-optout-service/optoutRequest", null, GetOptOut);
            r.Map("POST", OptOut, "/common-optout-service/optoutRequest", null, PostOptOut);
            r.Map("GET", Storage, "/storage-service/storage/{fileId}", null, StorageFile);
            r.Map("POST", Services, "/api/Account/SendResetPasswordEmail", null, ResetPassword);
            r.Map("GET", Segment, "/v1/spaces/{space}/collections/users/profiles/{profile}/traits", null, Traits);
            r.Map("GET", ConsentData, "/bannersdk/v2/applicationdata", null, ApplicationData);
            r.Map("GET", ConsentData, "/logos/{name}", null, c => c.Route("name") == "lanvedor.png"
                ? new Reply { ContentType = "image/png", Bytes = Convert.FromBase64String(Logo) } : Reply.With(404, null));
            r.Map("POST", ConsentLog, "/request/v1/consentreceipts", null, ConsentReceipt);
            r.Map("GET", Local, "/_state", null, c => Reply.Ok(new JObject
            {
                ["users"] = new JArray(c.Store.Accounts.Select(a => a["username"])),
                ["resetPasswordEmails"] = c.Store.ResetPasswordEmails,
                ["optOutRequests"] = c.Store.Data["optOutRequests"],
                ["consentReceipts"] = c.Store.Data["consentReceipts"] ??= new JArray(),
            }));
            r.Map("GET", Local, "/_state/users/{name}", null, c =>
            {
                var account = (JObject)c.Store.Account(c.Route("name"))?.DeepClone();
                account?.Remove("password");
                return account == null ? Reply.Error(404, 0, "No user " + c.Route("name")) : Reply.Ok(account);
            });
        }

        // The store's HTML page; the app takes the first "d.d.d in it as the latest version.
        static Reply StorePage(Call c)
        {
            var id = c.Query("id");
            if (string.IsNullOrEmpty(id))
                return Reply.With(404, null);
            var version = (string)c.Store.Data["storeVersion"];
            var name = WebUtility.HtmlEncode(id);
            return new Reply
            {
                ContentType = "text/html; charset=utf-8",
                Text = $"<!doctype html><html lang=\"{WebUtility.HtmlEncode(c.Query("hl") ?? "en")}\"><head><title>{name} - Apps on Google Play</title></head>" +
                       $"<body><h1>{name}</h1><div>Current Version</div><div><span>{version}</span></div>" +
                       $"<script>AF_initDataCallback({{key: 'ds:5', data:[[[\"{name}\"]],[[[\"{version}\"]]]]}});</script></body></html>",
            };
        }

        static Reply KeyCheck(Call c, string key) =>
            c.Header("x-api-key") == (string)c.Store.Data["apiKeys"][key] ? null : Reply.With(403, new JObject { ["message"] = "Forbidden" });

        static IEnumerable<JObject> OptOutRequests(Call c, string userId) =>
            c.Store.Data["optOutRequests"].OfType<JObject>().Where(o => (string)o["userId"] == userId);

        // GET ?userId=: the user's latest request (OptoutResponse), 404 when there is none.
        static Reply GetOptOut(Call c)
        {
            var denied = KeyCheck(c, "optout");
            if (denied != null)
                return denied;
            var latest = OptOutRequests(c, c.Query("userId")).OrderByDescending(o => global::Server.Store.Date(o["requestDate"])).FirstOrDefault();
            return latest == null ? Reply.With(404, new JObject { ["message"] = "No request for " + c.Query("userId") }) : Reply.Ok(latest);
        }

        // POST OptoutRequest {userId, idSource, firstName, lastName, email}: records a request (status "requested").
        static Reply PostOptOut(Call c)
        {
            var denied = KeyCheck(c, "optout");
            if (denied != null)
                return denied;
            var body = c.Body as JObject;
            var missing = new[] { "userId", "idSource", "email" }.Where(f => string.IsNullOrWhiteSpace((string)body?[f])).ToList();
            if (missing.Any())
                return Reply.With(400, new JObject { ["message"] = "Missing " + string.Join(", ", missing) });
            var open = OptOutRequests(c, (string)body["userId"]).FirstOrDefault(o => (string)o["status"] != "cancelled");
            if (open != null)
                return Reply.Ok(open);
            var request = new JObject
            {
                ["requestId"] = Guid.NewGuid().ToString(),
                ["userId"] = body["userId"], ["idSource"] = body["idSource"], ["firstName"] = body["firstName"],
                ["lastName"] = body["lastName"], ["email"] = body["email"],
                ["requestDate"] = global::Server.Store.Format(DateTime.Now),
                ["status"] = "requested",
            };
            ((JArray)c.Store.Data["optOutRequests"]).Add(request);
            return Reply.With(201, request);
        }

        // GET storage/{fileId}: the stored file, made as a one-page PDF holding its text.
        static Reply StorageFile(Call c)
        {
            var denied = KeyCheck(c, "storage");
            if (denied != null)
                return denied;
            var file = c.Store.Data["storageFiles"][c.Route("fileId")];
            if (file == null)
                return Reply.With(404, new JObject { ["message"] = "No file " + c.Route("fileId") });
            c.Http.Response.Headers.ContentDisposition = $"attachment; filename=\"{file["name"]}\"";
            return new Reply { ContentType = "application/pdf", Bytes = Pdf(((JArray)file["lines"]).Select(l => (string)l).ToArray()) };
        }

        static byte[] Pdf(string[] lines)
        {
            string Escape(string s) => s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            var text = new StringBuilder("BT /F1 12 Tf 72 740 Td 16 TL");
            foreach (var line in lines)
                text.Append($" ({Escape(line)}) Tj T*");
            text.Append(" ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {Encoding.ASCII.GetByteCount(text.ToString())} >>\nstream\n{text}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append($"{offset:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        // POST {Email} with the brand's EB-Referrer header: the e-mail that would be sent is recorded.
        static Reply ResetPassword(Call c)
        {
            var email = (string)c.Body?["Email"];
            if (string.IsNullOrEmpty(c.Header("EB-Referrer")))
                return Reply.With(400, new JObject { ["Message"] = "EB-Referrer header is required" });
            if (email == null || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                return Reply.With(400, new JObject { ["Message"] = "A valid Email is required" });
            var known = c.Store.Accounts.Any(a => string.Equals((string)a["user"]["EmailAddress"], email, StringComparison.OrdinalIgnoreCase));
            c.Store.ResetPasswordEmails.Add(new JObject
            {
                ["Email"] = email, ["Referrer"] = c.Header("EB-Referrer"), ["Date"] = global::Server.Store.Format(DateTime.Now), ["KnownUser"] = known,
            });
            return Reply.Ok(new JObject { ["Success"] = true });
        }

        // Segment profile traits of a user (user_id = OaeUserId), counted from what the user did on this server.
        static Reply Traits(Call c)
        {
            var header = c.Header("Authorization") ?? "";
            var expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(c.Store.Data["apiKeys"]["segmentToken"] + ":"));
            if (header != expected)
                return Reply.With(401, new JObject { ["error"] = "Unauthorized" });
            var profile = c.Route("profile") ?? "";
            var account = c.Route("space") == (string)c.Store.Data["apiKeys"]["segmentSpace"] && profile.StartsWith("user_id:")
                ? c.Store.AccountByOaeId(profile.Substring(8)) : null;
            if (account == null)
                return Reply.With(404, new JObject { ["error"] = "Profile not found" });
            var jobs = account["jobs"].ToList();
            int Count(string status, string offerType) => jobs.Count(j => (string)j["Status"] == status && ((string)j["OfferType"] ?? "Offer") == offerType);
            var traits = new JObject
            {
                ["OaeUserId"] = account["user"]["OaeUserId"].ToString(),
                ["Jobs Applied"] = account["activity"].Count(a => (int)a["ActivityType"] == 754440000),
                ["Job Offers Accepted"] = Count("accepted", "Offer"),
                ["Job Offers Declined"] = Count("rejected", "Offer"),
                ["Job PWOs Accepted"] = Count("interested", "PWO"),
                ["Total Logins"] = (int?)account["logins"] ?? 0,
            };
            var include = c.Query("include")?.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            if (include?.Any() == true)
                foreach (var property in traits.Properties().ToList().Where(p => !include.Contains(p.Name)))
                    property.Remove();
            return Reply.Ok(new JObject
            {
                ["traits"] = traits,
                ["cursor"] = new JObject { ["url"] = c.Http.Request.Path.Value, ["has_more"] = false, ["next"] = "", ["limit"] = 10 },
            });
        }

        // The consent SDK's application data for the app (header "application") and the country asked for (header OT-Country-Code).
        static Reply ApplicationData(Call c)
        {
            var data = (JObject)consent.DeepClone();
            var country = c.Header("OT-Country-Code");
            if (country?.Length == 2)
                data["domain"]["countryCode"] = country.ToLowerInvariant();
            if (!string.IsNullOrEmpty(c.Header("application")))
                data["domain"]["identifier"] = c.Header("application");
            return Reply.Ok(data);
        }

        // The consent log: each posted receipt is kept and its id returned as "receipt".
        static Reply ConsentReceipt(Call c)
        {
            if (c.Body is not JObject body || body["purposes"] is not JArray purposes || string.IsNullOrEmpty((string)body["identifier"]))
                return Reply.With(400, new JObject { ["message"] = "identifier and purposes are required" });
            var receipts = (JArray)(c.Store.Data["consentReceipts"] ??= new JArray());
            var receipt = Guid.NewGuid().ToString();
            receipts.Add(new JObject
            {
                ["receipt"] = receipt, ["identifier"] = body["identifier"], ["purposes"] = purposes.DeepClone(),
                ["date"] = global::Server.Store.Format(DateTime.Now),
            });
            return Reply.Ok(new JObject { ["receipt"] = receipt });
        }
    }
}
