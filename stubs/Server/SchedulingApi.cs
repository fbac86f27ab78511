// Stand-in for the scheduling API (https://schedulingapi.example): interviews (list, details, check-in, late/not-coming reports,
// cancel, update), the branch, self-scheduling time slots and the "call me to schedule" flag. Takes the external token.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class SchedulingApi
    {
        static readonly string[] Host = { "schedulingapi.example" };
        const string Kind = "scheduling";
        const int InterviewUpcoming = 0, InterviewCheckedIn = 1, InPerson = 0, Phone = 1;
        const string InPersonMethod = "754440000";

        public static void Map(Routes r)
        {
            r.Map("GET", Host, "/api/interview/GetUpcomingEmployeeInterviews", Kind, Interviews);
            r.Map("GET", Host, "/api/interview/GetInterviewDetails", Kind, InterviewDetails);
            r.Map("POST", Host, "/api/interview/{id}/checkIn", Kind, CheckIn);
            r.Map("POST", Host, "/api/interview/{id}/report", Kind, Report);
            r.Map("GET", Host, "/api/Scheduler/GetBranchDetails", Kind, Branch);
            r.Map("GET", Host, "/api/Scheduler/GetSelfSchedulingTimeSlots", Kind, TimeSlots);
            r.Map("POST", Host, "/api/Scheduler/FlagEmployeeForSASSchedulingCall", Kind, FlagForCall);
            r.Map("POST", Host, "/api/Scheduler/SaveInterview", Kind, SaveInterview);
            r.Map("POST", Host, "/api/Scheduler/CancelInterview", Kind, CancelInterview);
            r.Map("POST", Host, "/api/Scheduler/UpdateInterview", Kind, UpdateInterview);
        }

        // The user an id in the request names must be the token's user.
        static bool IsCaller(Call c, string id) => id == null || id == (string)c.User["OaeUserId"] || id == (string)c.User["CrmEmployeeId"];

        static bool IsOpen(JToken interview) => (string)interview["State"] != "cancelled";

        static JObject InterviewOut(JToken interview)
        {
            var copy = (JObject)interview.DeepClone();
            foreach (var field in new[] { "State", "Reports", "CancelReason", "CandidatePhone" })
                copy.Remove(field);
            return copy;
        }

        static JObject Find(Call c, string id, bool cancelledToo = false) =>
            c.Account["interviews"].OfType<JObject>().FirstOrDefault(i => string.Equals((string)i["Id"], id, StringComparison.OrdinalIgnoreCase) && (cancelledToo || IsOpen(i)));

        static Reply Interviews(Call c)
        {
            if (!IsCaller(c, c.Query("OAEId")))
                return Reply.Ok(new JObject { ["Interviews"] = new JArray(), ["Success"] = false, ["Message"] = "Employee not found" });
            var list = c.Account["interviews"].Where(i => IsOpen(i) && Store.Date(i["InterviewDate"]).Date >= DateTime.Today)
                .OrderBy(i => Store.Date(i["InterviewDate"]));
            return Reply.Ok(new JObject { ["Interviews"] = new JArray(list.Select(InterviewOut)), ["Success"] = true, ["Message"] = null });
        }

        // A cancelled interview keeps its details: the app reloads them on its way back after a call-off.
        static Reply InterviewDetails(Call c)
        {
            var interview = Find(c, c.Query("id"), true);
            return interview == null ? Reply.Error(404, 0, "No interview " + c.Query("id")) : Reply.Ok(InterviewOut(interview));
        }

        // Check-in is possible on the day of an upcoming interview.
        static Reply CheckIn(Call c)
        {
            var interview = Find(c, c.Route("id"));
            if (interview == null)
                return Reply.Error(404, 0, "No interview " + c.Route("id"));
            if ((int)interview["Status"] != InterviewUpcoming)
                return Reply.Error(400, 0, "Already checked in");
            if (Store.Date(interview["InterviewDate"]).Date != DateTime.Today)
                return Reply.Error(400, 0, "Check-in opens on the day of the interview");
            interview["Status"] = InterviewCheckedIn;
            return Reply.Ok(new JObject { ["Success"] = true, ["Message"] = "Checked in" });
        }

        // InterviewReport {Type late|notcoming, Reason, Duration, ReSchedule}: not coming cancels the interview.
        static Reply Report(Call c)
        {
            var interview = Find(c, c.Route("id"));
            if (interview == null)
                return Reply.Error(404, 0, "No interview " + c.Route("id"));
            var type = ((string)c.Body?["Type"])?.ToLowerInvariant();
            var late = type == "late" || type == "0";
            var notComing = type == "notcoming" || type == "1";
            if (!late && !notComing)
                return Reply.Error(400, Routes.Required, "Type must be late or notcoming", "Type");
            if ((int)interview["Status"] != InterviewUpcoming)
                return Reply.Error(400, 0, "Interview already checked in");
            var duration = (int?)c.Body["Duration"] ?? 0;
            if (late && duration <= 0)
                return Reply.Error(400, Routes.Required, "Duration is required", "Duration");
            var reports = interview["Reports"] as JArray ?? (JArray)(interview["Reports"] = new JArray());
            reports.Add(new JObject
            {
                ["Type"] = late ? "late" : "notcoming", ["Duration"] = duration, ["Reason"] = c.Body["Reason"],
                ["ReSchedule"] = (bool?)c.Body["ReSchedule"] ?? false, ["Date"] = Store.Format(DateTime.Now),
            });
            if (notComing)
            {
                interview["State"] = "cancelled";
                c.User["NeedsInterview"] = true;
            }
            return Reply.Ok(new JObject { ["Success"] = true });
        }

        static Reply Branch(Call c)
        {
            if (!IsCaller(c, c.Query("userId")))
                return Reply.Error(404, 0, "Employee not found");
            var branch = (JObject)c.Account["branch"].DeepClone();
            branch["Success"] = true;
            return Reply.Ok(branch);
        }

        // The free slots from today on, one InterviewDay each, as the self-scheduling page lists them.
        static Reply TimeSlots(Call c)
        {
            if (!IsCaller(c, c.Query("userId")))
                return Reply.Error(404, 0, "Employee not found");
            var days = new JArray();
            foreach (var day in c.Account["timeSlots"].Where(d => Store.Date(d["Date"]).Date >= DateTime.Today).OrderBy(d => Store.Date(d["Date"])))
            {
                var date = Store.Date(day["Date"]).Date;
                var slots = new JArray(day["TimeSlots"].Select(s =>
                {
                    var slot = (JObject)s.DeepClone();
                    slot["SwisDayEntityId"] = day["SwisDayEntityId"];
                    slot["Day"] = date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                    slot["EmployeeId"] = c.User["OaeUserId"].ToString();
                    slot["ApplicationId"] = c.User["OaeUserId"];
                    return slot;
                }));
                days.Add(new JObject
                {
                    ["IsUnavailable"] = slots.Count == 0,
                    ["DayOfWeek"] = date.ToString("ddd", CultureInfo.InvariantCulture),
                    ["DateString"] = date.ToString("MMM d", CultureInfo.InvariantCulture),
                    ["Date"] = Store.Format(date),
                    ["IsToday"] = date == DateTime.Today,
                    ["IsSelected"] = false,
                    ["HasInPersonTimeSlot"] = slots.Any(s => (string)s["InterviewMethod"]?["Value"] == InPersonMethod),
                    ["TimeSlots"] = slots,
                });
            }
            return Reply.Ok(new JObject
            {
                ["Days"] = days,
                ["HasAvailability"] = days.Any(d => !(bool)d["IsUnavailable"]),
                ["HasInPersonTimeSlot"] = days.Any(d => (bool)d["HasInPersonTimeSlot"]),
            });
        }

        static Reply FlagForCall(Call c)
        {
            if (c.Body is not JObject body || !IsCaller(c, (string)body["UserId"]))
                return Reply.Ok(new JObject { ["Success"] = false, ["Message"] = "Employee not found" });
            c.User["IsFlaggedForSASCall"] = (bool?)body["NeedsCall"] ?? false;
            return Reply.Ok(new JObject { ["Success"] = true, ["Message"] = (bool)c.User["IsFlaggedForSASCall"] ? "Flagged for a call" : "Flag cleared" });
        }

        // SaveInterviewRequest {InterviewDetails (the chosen slot), EmployeeId}: books the slot, which leaves the free list.
        static Reply SaveInterview(Call c)
        {
            var details = c.Body?["InterviewDetails"] as JObject;
            if (details == null || !IsCaller(c, (string)c.Body["EmployeeId"]))
                return Reply.Ok(new JObject { ["Success"] = false, ["Message"] = "Employee or time slot missing" });
            var day = c.Account["timeSlots"].FirstOrDefault(d => (string)d["SwisDayEntityId"] == (string)details["SwisDayEntityId"]);
            var slot = day?["TimeSlots"].FirstOrDefault(s => (string)s["TimeSlotEntityId"] == (string)details["TimeSlotEntityId"]);
            if (slot == null || Store.Date(day["Date"]).Date < DateTime.Today)
                return Reply.Ok(new JObject { ["Success"] = false, ["Message"] = "Time slot no longer available" });
            var time = DateTime.ParseExact($"{slot["StartTime"]} {slot["StartTimeAmPm"]}", new[] { "h:mm tt", "hh:mm tt", "H:mm tt" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            var branch = c.Account["branch"];
            var method = (string)slot["InterviewMethod"]?["Value"] == InPersonMethod ? InPerson : Phone;
            var interview = new JObject
            {
                ["Id"] = Guid.NewGuid().ToString(),
                ["Title"] = method == InPerson ? "In-person interview" : "Phone interview",
                ["Description"] = "Interview with " + branch["Name"],
                ["InterviewAddress"] = new JObject
                {
                    ["Street1"] = branch["Address"], ["City"] = branch["City"], ["State"] = branch["State"], ["Zip"] = branch["Zip"],
                    ["Lat"] = branch["Lat"], ["Long"] = branch["Long"],
                },
                ["Duration"] = double.TryParse((string)slot["Duration"], NumberStyles.Any, CultureInfo.InvariantCulture, out var minutes) ? minutes : 30,
                ["InterviewDate"] = Store.Format(Store.Date(day["Date"]).Date + time.TimeOfDay),
                ["Distance"] = 0,
                ["PhoneNumber"] = branch["Phone"],
                ["BranchTimeZone"] = branch["TimeZone"],
                ["Level"] = slot["Level"],
                ["Brand"] = branch["Brand"],
                ["Status"] = InterviewUpcoming,
                ["InterviewMethod"] = method,
                ["CandidatePhone"] = c.User["CellPhoneNumber"],
            };
            ((JArray)c.Account["interviews"]).Add(interview);
            slot.Remove();
            c.User["NeedsInterview"] = false;
            c.User["IsFlaggedForSASCall"] = false;
            return Reply.Ok(new JObject { ["Success"] = true, ["Message"] = "Interview scheduled", ["InterviewID"] = interview["Id"] });
        }

        // CancelInterviewRequest {interviewId, canceledByEB, cancelReason, appId}: a reason of type cancelAndDeactivate (0)
        // deactivates the application too. The interview may already be cancelled by a not-coming report.
        static Reply CancelInterview(Call c)
        {
            var id = c.Query("interviewId");
            var interview = c.Account["interviews"].OfType<JObject>().FirstOrDefault(i => string.Equals((string)i["Id"], id, StringComparison.OrdinalIgnoreCase));
            if (interview == null)
                return Reply.Ok(new JObject { ["Success"] = false, ["Message"] = "No interview " + id });
            var reasonCode = (int?)c.Body?["cancelReason"];
            interview["State"] = "cancelled";
            interview["CancelReason"] = reasonCode;
            var reason = c.Store.Data["config"]["InterviewCancellationReasons"].FirstOrDefault(r => (int)r["CancellationCode"] == reasonCode);
            var deactivate = reason != null && (int)reason["CancellationType"] == 0;
            if (deactivate)
                c.User["ApplicationStatus"] = "Inactive (No Hire)";
            else
                c.User["NeedsInterview"] = true;
            return Reply.Ok(new JObject { ["Success"] = true, ["Message"] = deactivate ? "Interview cancelled and application deactivated" : "Interview cancelled" });
        }

        // After the user changed the phone number the branch will call: the interview takes the user's number.
        static Reply UpdateInterview(Call c)
        {
            var interview = Find(c, c.Query("interviewId"));
            if (interview == null)
                return Reply.Ok(new JObject { ["Success"] = false, ["Message"] = "No interview " + c.Query("interviewId") });
            interview["CandidatePhone"] = c.User["CellPhoneNumber"];
            return Reply.Ok(new JObject { ["Success"] = true, ["Message"] = "Interview updated" });
        }
    }
}
