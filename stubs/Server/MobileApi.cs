// Stand-in for the mobile API (https://mobileapi.example): login and tokens, the current user (JSON patch), jobs, offers,
// assignments and reports, pay stubs, surveys, availability, activity, favourites, config and UI config.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class MobileApi
    {
        static readonly string[] Host = { "mobileapi.example" };
        const string Access = "access";
        const int AppliedToJob = 754440000, AcceptedJobOffer = 754440001, DeclinedJobOffer = 754440002, ReportedLate = 754440003,
            ReportedNoShow = 754440004, PlacedOutboundCall = 754440005, UpdatedAvailability = 754440007, UpdatedProfile = 754440008;
        static readonly string[] DetailOnly = { "Supervisor", "ReportsTo", "Transit", "DaysOfWeek", "ShiftEnd", "TotalHours", "Parking",
            "DressCode", "FoodAndDrink", "SecurityDetails", "AdditionalInfo", "RequiredPpe", "LastCallOffDate" };
        static readonly string[] ReadOnlyUserFields = { "OaeUserId", "CrmEmployeeId", "EmployeeNumber", "ApplicationStatus", "CrmStatus",
            "Branch", "BranchNumber", "OaeBranchId", "ReferralCode", "LastFourSSN", "BranchSupportsReferAFriend", "IsSelfSchedulingOffered" };

        public static void Map(Routes r)
        {
            r.Map("POST", Host, "/login", null, Login);
            r.Map("GET", Host, "/mobile/api/externaltoken", Access, c => External(c, "scheduling"));
            r.Map("GET", Host, "/mobile/api/referraltoken", Access, c => External(c, "referral"));
            r.Map("GET", Host, "/mobile/api/PreConfig/GetUIConfig", null, c => Reply.Ok(c.Store.Data["uiConfig"]));
            r.Map("GET", Host, "/mobile/api/config", Access, Config);
            r.Map("GET", Host, "/mobile/api/currentUser", Access, c => Reply.Ok(c.User));
            r.Map("PATCH", Host, "/mobile/api/currentUser", Access, PatchUser);
            r.Map("GET", Host, "/mobile/api/currentUser/getfavoritejobs", Access, Favourites);
            r.Map("POST", Host, "/mobile/api/currentUser/setfavoritejobs", Access, ToggleFavourite);
            r.Map("GET", Host, "/mobile/api/activity", Access, Activities);
            r.Map("POST", Host, "/mobile/api/activity", Access, TrackActivity);
            r.Map("GET", Host, "/mobile/api/availability", Access, c => Reply.Ok(c.Account["availability"]));
            r.Map("PUT", Host, "/mobile/api/availability", Access, UpdateAvailability);
            r.Map("GET", Host, "/mobile/api/recommendedJobs", Access, RecommendedJobs);
            r.Map("GET", Host, "/mobile/api/jobs/{id}", Access, JobDetail);
            r.Map("POST", Host, "/mobile/api/jobs/{id}/apply", Access, Apply);
            r.Map("GET", Host, "/mobile/api/offeredJobs", Access, OfferedJobs);
            r.Map("POST", Host, "/mobile/api/jobs/{id}/accept", Access, Accept);
            r.Map("POST", Host, "/mobile/api/jobs/{id}/reject", Access, Reject);
            r.Map("GET", Host, "/mobile/api/assignments", Access, Assignments);
            r.Map("GET", Host, "/mobile/api/assignments/{id}", Access, AssignmentDetail);
            r.Map("POST", Host, "/mobile/api/assignments/{id}/report", Access, ReportAssignment);
            r.Map("GET", Host, "/mobile/api/paystubs", Access, PayStubs);
            r.Map("GET", Host, "/mobile/api/paystubs/{id}", Access, PayStubDetail);
            r.Map("GET", Host, "/mobile/api/assignmentsurvey/{id}", Access, GetSurvey);
            r.Map("POST", Host, "/mobile/api/assignmentsurvey", Access, PostSurvey);
        }

        // POST /login, form-urlencoded: grant_type=password (username, password) or refresh_token (refresh_token).
        static Reply Login(Call c)
        {
            var form = QueryHelpers.ParseQuery(c.RawBody ?? "");
            string Field(string name) => form.TryGetValue(name, out var v) ? v.ToString() : null;
            JObject account;
            switch (Field("grant_type"))
            {
                case "password":
                    account = c.Store.Account(Field("username") ?? "");
                    if (account == null || (string)account["password"] != Field("password"))
                        return Reply.With(401, new JObject { ["error"] = "invalid_grant", ["error_description"] = "The user name or password is incorrect." });
                    account["logins"] = (int?)account["logins"] + 1 ?? 1;
                    break;
                case "refresh_token":
                    var refresh = c.Store.Find(Field("refresh_token"), "refresh");
                    if (refresh == null || refresh.Expires <= DateTime.UtcNow)
                        return Reply.With(400, new JObject { ["error"] = "invalid_grant", ["Code"] = Routes.ForceLogout, ["Message"] = "ForceLogout" });
                    c.Store.Revoke(refresh);
                    account = refresh.Account;
                    break;
                default:
                    return Reply.With(400, new JObject { ["error"] = "unsupported_grant_type" });
            }
            var access = c.Store.Issue(account, Access);
            return Reply.Ok(new JObject
            {
                ["access_token"] = access.Value,
                ["refresh_token"] = c.Store.Issue(account, "refresh").Value,
                ["expires_in"] = (int)c.Store.Data["tokenLifetimeSeconds"][Access],
                ["UserId"] = c.User(account)["OaeUserId"],
            });
        }

        static JObject User(this Call c, JObject account) => (JObject)account["user"];

        static Reply External(Call c, string kind)
        {
            var token = c.Store.Issue(c.Account, kind);
            return Reply.Ok(new JObject { ["access_token"] = token.Value, ["expires_in"] = (int)c.Store.Data["tokenLifetimeSeconds"][kind] });
        }

        static Reply Config(Call c)
        {
            var config = (JObject)c.Store.Data["config"].DeepClone();
            config["IsSelfSchedulingOffered"] = c.User["IsSelfSchedulingOffered"];
            return Reply.Ok(config);
        }

        // PATCH currentUser: an RFC 6902 patch of the user; read-only and invalid fields are refused as ErrorResponse[].
        static Reply PatchUser(Call c)
        {
            var type = c.Http.Request.ContentType ?? "";
            if (!type.StartsWith("application/json-patch+json") && !type.StartsWith("application/json"))
                return Reply.Error(415, Routes.NotFormattedCorrectly, "Content-Type must be application/json-patch+json");
            if (c.Body is not JArray operations)
                return Reply.Error(400, Routes.NotFormattedCorrectly, "A JSON patch is an array of operations");
            JToken patched;
            try
            {
                patched = JsonPatch.Apply(c.User, operations);
            }
            catch (Exception e) when (e is JsonPatch.PatchException || e is FormatException)
            {
                return Reply.Error(400, Routes.NotFormattedCorrectly, e.Message);
            }
            var errors = ReadOnlyUserFields.Where(f => !JToken.DeepEquals(c.User[f], patched[f]))
                .Select(f => Fault(Routes.NotFormattedCorrectly, f + " cannot be changed", f))
                .Concat(Validate((JObject)patched)).ToList();
            if (errors.Any())
                return Reply.Errors(400, errors);
            c.Account["user"] = patched;
            Store.AddActivity(c.Account, UpdatedProfile, "Updated profile", string.Join(", ", operations.Select(o => (string)o["path"]).Distinct()));
            return Reply.Ok();
        }

        static JObject Fault(int code, string message, params string[] path) =>
            new JObject { ["Code"] = code, ["Message"] = message, ["Detail"] = "model." + string.Join(".", path) };

        static IEnumerable<JObject> Validate(JObject user)
        {
            string S(JToken t) => t?.Type == JTokenType.String ? (string)t : null;
            foreach (var field in new[] { "FirstName", "LastName", "CellPhoneNumber", "EmailAddress" })
                if (string.IsNullOrWhiteSpace(S(user[field])))
                    yield return Fault(Routes.Required, field + " is required", field);
            var phone = @"^\D*(\d\D*){10}$";
            if (!string.IsNullOrWhiteSpace(S(user["CellPhoneNumber"])) && !Regex.IsMatch(S(user["CellPhoneNumber"]), phone))
                yield return Fault(Routes.NotFormattedCorrectly, "Phone number must have 10 digits", "CellPhoneNumber");
            if (!string.IsNullOrWhiteSpace(S(user["EmergencyContactPhoneNumber"])) && !Regex.IsMatch(S(user["EmergencyContactPhoneNumber"]), phone))
                yield return Fault(Routes.NotFormattedCorrectly, "Phone number must have 10 digits", "EmergencyContactPhoneNumber");
            if (!string.IsNullOrWhiteSpace(S(user["EmailAddress"])) && !Regex.IsMatch(S(user["EmailAddress"]), @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                yield return Fault(Routes.NotFormattedCorrectly, "E-mail address is not valid", "EmailAddress");
            foreach (var address in new[] { "HomeAddress", "MailingAddress" })
            {
                if (user[address] is not JObject a)
                {
                    if (address == "HomeAddress")
                        yield return Fault(Routes.Required, "Home address is required", address, "Street1");
                    continue;
                }
                foreach (var field in new[] { "Street1", "City", "State", "Zip" })
                    if (string.IsNullOrWhiteSpace(S(a[field])))
                        yield return Fault(Routes.Required, field + " is required", address, field);
                if (!string.IsNullOrWhiteSpace(S(a["State"])) && !Regex.IsMatch(S(a["State"]), "^[A-Za-z]{2}$"))
                    yield return Fault(Routes.NotFormattedCorrectly, "State is a two-letter code", address, "State");
                if (!string.IsNullOrWhiteSpace(S(a["Zip"])) && !Regex.IsMatch(S(a["Zip"]), @"^\d{5}(-\d{4})?$"))
                    yield return Fault(Routes.NotFormattedCorrectly, "Zip code is not valid", address, "Zip");
            }
        }

        static Reply Favourites(Call c) => Reply.Ok(new JArray(new JObject
        {
            ["employeeId"] = c.User["CrmEmployeeId"],
            ["jobIds"] = c.Account["favorites"].DeepClone(),
        }));

        static Reply ToggleFavourite(Call c)
        {
            var id = c.Query("jobid");
            if (string.IsNullOrEmpty(id))
                return Reply.Error(400, Routes.Required, "jobid is required", "jobid");
            if (FindJob(c, id) == null)
                return Reply.Error(404, 0, "No job " + id);
            var favourites = (JArray)c.Account["favorites"];
            var existing = favourites.FirstOrDefault(f => (string)f == id);
            if (existing != null)
                existing.Remove();
            else
                favourites.Add(id);
            return Reply.Ok(new JObject { ["employeeId"] = c.User["CrmEmployeeId"], ["jobIds"] = favourites.DeepClone() });
        }

        // GET activity?page=n&quantity=q: newest first, page 1 is the first.
        static Reply Activities(Call c)
        {
            var page = Math.Max(1, int.TryParse(c.Query("page"), out var p) ? p : 1);
            var quantity = Math.Max(1, int.TryParse(c.Query("quantity"), out var q) ? q : 10);
            var list = c.Account["activity"].Select((a, i) => (a, i)).OrderByDescending(x => Store.Date(x.a["Date"])).ThenByDescending(x => x.i)
                .Select(x => x.a).Skip((page - 1) * quantity).Take(quantity);
            return Reply.Ok(new JArray(list.Select(a => a.DeepClone())));
        }

        // POST activity: an outbound call (OutboundCallActivityRequest) the app placed.
        static Reply TrackActivity(Call c)
        {
            if (c.Body is not JObject body || body["Values"] is not JArray values)
                return Reply.Error(400, Routes.Required, "Values are required", "Values");
            string Value(string text) => (string)values.FirstOrDefault(v => (string)v["Text"] == text)?["Value"];
            var callTo = Value("callTo");
            if (string.IsNullOrEmpty(callTo))
                return Reply.Error(400, Routes.Required, "callTo is required", "callTo");
            var jobTitle = Value("jobTitle");
            Store.AddActivity(c.Account, (int?)body["ActivityType"] ?? PlacedOutboundCall, "Called " + callTo,
                jobTitle == null ? "Outbound call" : "Outbound call about " + jobTitle);
            return Reply.With(201);
        }

        static Reply UpdateAvailability(Call c)
        {
            if (c.Body is not JObject body || body["available"]?.Type != JTokenType.Boolean)
                return Reply.Error(400, Routes.Required, "available is required", "available");
            var days = body["DaysOfWeek"] as JArray ?? new JArray();
            if (days.Any(d => d.Type != JTokenType.Integer || (int)d < 0 || (int)d > 6))
                return Reply.Error(400, Routes.NotFormattedCorrectly, "DaysOfWeek are 0 (Sunday) to 6", "DaysOfWeek");
            if ((bool)body["available"] && days.Count == 0)
                return Reply.Error(400, Routes.Required, "Pick at least one day", "DaysOfWeek");
            if (!(bool)body["available"] && string.IsNullOrWhiteSpace((string)body["Reason"]))
                return Reply.Error(400, Routes.Required, "A reason is required when not available", "Reason");
            if ((bool)body["available"] && Store.Date(body["EndTime"]).TimeOfDay <= Store.Date(body["StartTime"]).TimeOfDay)
                return Reply.Error(400, Routes.NotFormattedCorrectly, "EndTime must be after StartTime", "EndTime");
            c.Account["availability"] = new JObject
            {
                ["available"] = body["available"],
                ["DaysOfWeek"] = new JArray(days.Select(d => (int)d).Distinct().OrderBy(d => d)),
                ["StartTime"] = body["StartTime"],
                ["EndTime"] = body["EndTime"],
                ["Reason"] = (bool)body["available"] ? null : body["Reason"],
            };
            Store.AddActivity(c.Account, UpdatedAvailability, "Updated availability",
                (bool)body["available"] ? "Available" : "Not available: " + (string)body["Reason"]);
            return Reply.Ok();
        }

        // Jobs: each has a Status (open, applied, offered, accepted, interested, rejected). An applied job is offered
        // offerAfterApplySeconds after the application, as the recruiter would.
        static IEnumerable<JObject> Jobs(Call c)
        {
            var delay = (double?)c.Store.Data["offerAfterApplySeconds"] ?? 0;
            foreach (JObject job in c.Account["jobs"])
            {
                if ((string)job["Status"] == "applied" && Store.Date(job["AppliedAt"]).AddSeconds(delay) <= DateTime.Now)
                {
                    job["Status"] = "offered";
                    job["OfferType"] ??= "Offer";
                }
                yield return job;
            }
        }

        static JObject FindJob(Call c, string id) =>
            Jobs(c).FirstOrDefault(j => (string)j["JobId"] == id) ??
            c.Account["assignments"].OfType<JObject>().FirstOrDefault(a => (string)a["AssignmentId"] == id || (string)a["JobId"] == id);

        static JObject JobOut(JObject job)
        {
            var copy = (JObject)job.DeepClone();
            copy["Applied"] = (string)job["Status"] != "open";
            foreach (var field in new[] { "Status", "AppliedAt", "OfferedAt", "RejectionReason" })
                copy.Remove(field);
            return copy;
        }

        static Reply RecommendedJobs(Call c)
        {
            var jobs = Jobs(c).Where(j => (string)j["Status"] == "open" || (string)j["Status"] == "applied").ToList();
            IEnumerable<JObject> sorted = c.Query("sort")?.ToLowerInvariant() switch
            {
                "pay" => jobs.OrderByDescending(j => (decimal?)j["PayRate"] ?? 0),
                "mostrecent" => jobs.OrderByDescending(j => Store.Date(j["DatePosted"])),
                "alpha" => jobs.OrderBy(j => (string)j["JobTitle"]),
                _ => jobs.OrderBy(j => (double?)j["Distance"] ?? 0),
            };
            return Reply.Ok(new JArray(sorted.Select(JobOut)));
        }

        static Reply JobDetail(Call c)
        {
            var job = Jobs(c).FirstOrDefault(j => (string)j["JobId"] == c.Route("id"));
            return job == null ? Reply.Error(404, 0, "No job " + c.Route("id")) : Reply.Ok(JobOut(job));
        }

        static Reply Apply(Call c)
        {
            var job = Jobs(c).FirstOrDefault(j => (string)j["JobId"] == c.Route("id"));
            if (job == null)
                return Reply.Error(404, 0, "No job " + c.Route("id"));
            if ((string)job["Status"] != "open")
                return Reply.Error(400, 0, "Already applied to job " + c.Route("id"));
            if (((int?)job["PositionsRemaining"] ?? 1) <= 0)
                return Reply.Error(400, Routes.Required, "No positions remaining");
            job["Status"] = "applied";
            job["AppliedAt"] = Store.Format(DateTime.Now);
            Store.AddActivity(c.Account, AppliedToJob, "Applied to job", $"{job["JobTitle"]} at {job["Company"]}");
            return Reply.Ok();
        }

        static Reply OfferedJobs(Call c) =>
            Reply.Ok(new JArray(Jobs(c).Where(j => (string)j["Status"] == "offered").Select(JobOut)));

        static JObject Offer(Call c, out Reply error)
        {
            var job = Jobs(c).FirstOrDefault(j => (string)j["JobId"] == c.Route("id"));
            error = job == null ? Reply.Error(404, 0, "No offer " + c.Route("id"))
                : (string)job["Status"] != "offered" ? Reply.Errors(400, new[] { new JObject { ["Code"] = Routes.Required, ["Message"] = "The offer is no longer open" } })
                : null;
            return job;
        }

        // Accepting an offer makes it an active assignment; accepting a PWO records the interest.
        static Reply Accept(Call c)
        {
            var job = Offer(c, out var error);
            if (error != null)
                return error;
            if (((int?)job["PositionsRemaining"] ?? 1) <= 0)
                return Reply.Errors(400, new[] { new JObject { ["Code"] = Routes.Required, ["Message"] = "No positions remaining" } });
            job["PositionsRemaining"] = ((int?)job["PositionsRemaining"] ?? 1) - 1;
            if ((string)job["OfferType"] == "PWO")
            {
                job["Status"] = "interested";
                Store.AddActivity(c.Account, AcceptedJobOffer, "Interested in work opportunity", $"{job["JobTitle"]} at {job["Company"]}");
                return Reply.Ok(new JObject { ["AssignmentId"] = null });
            }
            job["Status"] = "accepted";
            var start = Store.Date(job["StartDate"]) > DateTime.Today ? Store.Date(job["StartDate"]) : DateTime.Today.AddDays(1);
            var assignment = new JObject
            {
                ["AssignmentId"] = "A-" + job["JobId"],
                ["AssignmentNumber"] = job["Number"],
                ["JobId"] = job["JobId"],
                ["Active"] = true,
                ["StartDate"] = Store.Format(start),
                ["EndDate"] = Store.Format(start.AddDays(Math.Max(1, (double?)job["JobDuration"] ?? 1))),
                ["Supervisor"] = job["Contact"],
            };
            foreach (var field in new[] { "JobTitle", "Company", "Address", "EmploymentType", "JobDuration", "PayRate", "Distance", "Contact",
                         "Description", "JobRequirements", "EssentialFunctions", "ShiftStart", "ShiftEnd", "DaysOfWeek", "Transit", "SisterBrandName" })
                if (job[field] != null)
                    assignment[field] = job[field].DeepClone();
            ((JArray)c.Account["assignments"]).Add(assignment);
            Store.AddActivity(c.Account, AcceptedJobOffer, "Accepted job offer", $"{job["JobTitle"]} at {job["Company"]}");
            return Reply.Ok(new JObject { ["AssignmentId"] = assignment["AssignmentId"] });
        }

        static Reply Reject(Call c)
        {
            var job = Offer(c, out var error);
            if (error != null)
                return error;
            job["Status"] = "rejected";
            job["RejectionReason"] = c.Body?["Reason"];
            Store.AddActivity(c.Account, DeclinedJobOffer, (string)job["OfferType"] == "PWO" ? "Not interested in work opportunity" : "Declined job offer",
                $"{job["JobTitle"]} at {job["Company"]}" + (c.Body?["Reason"] == null ? "" : $" ({c.Body["Reason"]})"));
            return Reply.Ok();
        }

        static bool IsActive(JToken assignment) =>
            (bool?)assignment["Active"] == true && (assignment["EndDate"] == null || Store.Date(assignment["EndDate"]) >= DateTime.Today);

        static JObject AssignmentOut(JToken assignment, bool light)
        {
            var copy = (JObject)assignment.DeepClone();
            copy["Active"] = IsActive(assignment);
            copy.Remove("Reports");
            if (light)
                foreach (var field in DetailOnly)
                    copy.Remove(field);
            return copy;
        }

        // GET assignments?filter=active|past[&weight=light]
        static Reply Assignments(Call c)
        {
            var past = string.Equals(c.Query("filter"), "past", StringComparison.OrdinalIgnoreCase);
            var light = string.Equals(c.Query("weight"), "light", StringComparison.OrdinalIgnoreCase);
            var list = c.Account["assignments"].Where(a => IsActive(a) != past).OrderBy(a => (past ? -1 : 1) * Store.Date(a["StartDate"]).Ticks);
            return Reply.Ok(new JArray(list.Select(a => AssignmentOut(a, light))));
        }

        static JObject Assignment(Call c) =>
            c.Account["assignments"].OfType<JObject>().FirstOrDefault(a => (string)a["AssignmentId"] == c.Route("id"));

        static Reply AssignmentDetail(Call c)
        {
            var assignment = Assignment(c);
            return assignment == null ? Reply.Error(404, 0, "No assignment " + c.Route("id")) : Reply.Ok(AssignmentOut(assignment, false));
        }

        // POST assignments/{id}/report: ReportInfo {Type Late(1)/NoShow(2), Duration, Reason}; one call-off a day.
        static Reply ReportAssignment(Call c)
        {
            var assignment = Assignment(c);
            if (assignment == null)
                return Reply.Error(404, 0, "No assignment " + c.Route("id"));
            if (!IsActive(assignment))
                return Reply.Error(400, Routes.AssignmentInactive, "Assignment is inactive");
            var type = (string)c.Body?["Type"];
            var late = type == "1" || string.Equals(type, "Late", StringComparison.OrdinalIgnoreCase);
            var noShow = type == "2" || string.Equals(type, "NoShow", StringComparison.OrdinalIgnoreCase);
            if (!late && !noShow)
                return Reply.Error(400, Routes.Required, "Type must be Late or NoShow", "Type");
            var duration = (int?)c.Body["Duration"] ?? 0;
            if (late && duration <= 0)
                return Reply.Error(400, Routes.Required, "Duration is required when late", "Duration");
            if (noShow && Store.Date(assignment["LastCallOffDate"]).Date == DateTime.Today)
                return Reply.Error(400, 0, "Already called off today");
            var reports = assignment["Reports"] as JArray ?? (JArray)(assignment["Reports"] = new JArray());
            reports.Add(new JObject { ["Type"] = late ? "Late" : "NoShow", ["Duration"] = duration, ["Reason"] = c.Body["Reason"], ["Date"] = Store.Format(DateTime.Now) });
            if (noShow)
            {
                assignment["LastCallOffDate"] = Store.Format(DateTime.Now);
                Store.AddActivity(c.Account, ReportedNoShow, "Reported not coming", $"{assignment["JobTitle"]} at {assignment["Company"]}");
            }
            else
            {
                Store.AddActivity(c.Account, ReportedLate, "Reported running late", $"{duration} minutes late to {assignment["JobTitle"]} at {assignment["Company"]}");
            }
            return Reply.Ok();
        }

        static Reply PayStubs(Call c)
        {
            var summary = new[] { "PeriodStartingDate", "PeriodEndingDate", "TotalHours", "TotalUnits", "CheckId", "CheckDate", "GrossPay", "NetPay", "EmployerName" };
            var list = c.Account["payStubs"].OrderByDescending(p => Store.Date(p["CheckDate"]))
                .Select(p => new JObject(summary.Where(f => p[f] != null).Select(f => new JProperty(f, p[f]))));
            return Reply.Ok(new JArray(list));
        }

        static Reply PayStubDetail(Call c)
        {
            var stub = c.Account["payStubs"].FirstOrDefault(p => (string)p["CheckId"] == c.Route("id"));
            return stub == null ? Reply.Error(404, 0, "No pay stub " + c.Route("id")) : Reply.Ok(stub);
        }

        static string SurveyStatus(JToken survey) =>
            survey["Response"] != null && survey["Response"].Type != JTokenType.Null ? "Response Received"
            : Store.Date(survey["ExpiresOn"]) != DateTime.MinValue && Store.Date(survey["ExpiresOn"]) < DateTime.Now ? "Expired"
            : "Survey Sent";

        static Reply GetSurvey(Call c)
        {
            var survey = c.Account["surveys"].FirstOrDefault(s => (string)s["SurveyId"] == c.Route("id"));
            if (survey == null)
                return Reply.Error(404, 0, "No survey " + c.Route("id"));
            var copy = (JObject)survey.DeepClone();
            copy["Status"] = SurveyStatus(survey);
            copy.Remove("Response");
            copy.Remove("ExpiresOn");
            return Reply.Ok(copy);
        }

        // POST assignmentsurvey: a SurveyResponse; errors come as SurveyPostResponse[] ("Details" names the field).
        static Reply PostSurvey(Call c)
        {
            JObject Field(string details, int code, string message) => new JObject { ["Code"] = code, ["Message"] = message, ["Details"] = details };
            if (c.Body is not JObject body)
                return Reply.Error(400, Routes.Required, "A survey response is required");
            var survey = c.Account["surveys"].FirstOrDefault(s => (string)s["SurveyId"] == (string)body["SurveyId"]);
            if (survey == null)
                return Reply.Error(404, 0, "No survey " + body["SurveyId"]);
            if (SurveyStatus(survey) != "Survey Sent")
                return Reply.Error(400, 0, "Survey is " + SurveyStatus(survey));
            var errors = new List<JObject>();
            var rating = (string)body["Rating"];
            var stars = (string)survey["SurveyType"] == "Star Rating";
            if (stars ? !new[] { "1", "2", "3", "4", "5" }.Contains(rating) : !new[] { "Yes", "No", "6", "7", "8", "9" }.Contains(rating))
                errors.Add(Field("surveyDetails.Rating", Routes.Required, "Rating is required"));
            var options = survey["ResponseOptions"]?.Select(o => (int)o["Id"]).ToList() ?? new List<int>();
            if ((body["Responses"] as JArray)?.Any(id => !options.Contains((int)id)) == true)
                errors.Add(Field("surveyDetails.Feedback", Routes.NotFormattedCorrectly, "Unknown response option"));
            if ((bool?)body["ContactMe"] == true)
            {
                var value = (string)body["ContactValue"] ?? "";
                var phone = (string)body["ContactType"] == "Phone" || (string)body["ContactType"] == "1";
                if (!Regex.IsMatch(value, phone ? @"^\D*(\d\D*){10}$" : @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                    errors.Add(Field("surveyDetails.ContactValue", Routes.NotFormattedCorrectly, "Contact is not valid"));
            }
            if (errors.Any())
                return Reply.Errors(400, errors);
            survey["Response"] = body.DeepClone();
            var assignment = c.Account["assignments"].FirstOrDefault(a => (string)a["AssignmentId"] == (string)survey["JobId"]);
            if (assignment != null)
                assignment["Rating"] = rating;
            return Reply.Ok();
        }
    }
}
