// Stand-in for the referral API (https://referralapi.example): the employee's referral details, the programs they may refer
// to, and the terms and conditions and their acceptance. Takes the external referral token.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class ReferralApi
    {
        static readonly string[] Host = { "referralapi.example" };
        const string Kind = "referral";

        public static void Map(Routes r)
        {
            r.Map("GET", Host, "/api/Employee/Details", Kind, c => Caller(c, c.Query("userId")) ?? Reply.Ok(Details(c)));
            r.Map("GET", Host, "/api/Employee/EligiblePrograms", Kind, c => Caller(c, c.Query("userId")) ?? Programs(c));
            r.Map("GET", Host, "/api/TermsAndConditions/GetTermsAndConditions", Kind, c => Reply.Ok(c.Store.Data["referralTerms"]));
            r.Map("POST", Host, "/api/TermsAndConditions/Accept", Kind, c => Caller(c, c.Query("employeeId")) ?? Accept(c));
        }

        // 404 (account not found) unless the id is the token's user.
        static Reply Caller(Call c, string id) =>
            id == (string)c.User["OaeUserId"] || id == (string)c.User["CrmEmployeeId"] ? null : Reply.Error(404, 5, "No account " + id);

        static JObject Details(Call c)
        {
            var referral = c.Account["referral"];
            var details = new JObject
            {
                ["EmployeeId"] = c.User["OaeUserId"].ToString(),
                ["BranchId"] = c.User["OaeBranchId"],
                ["ReferralCode"] = c.User["ReferralCode"],
                ["BranchOffersReferAFriend"] = c.User["BranchSupportsReferAFriend"],
                ["TotalEarnings"] = referral["TotalEarnings"],
                ["OptedInForReferAFriend"] = referral["OptedInForReferAFriend"],
                ["LastTermsAndConditionsUpdate"] = c.Store.Data["referralTerms"]["LastTermsAndConditionsUpdate"],
            };
            if (referral["LastTermsAndConditionsAccept"]?.Type == JTokenType.String)
                details["LastTermsAndConditionsAccept"] = referral["LastTermsAndConditionsAccept"];
            return details;
        }

        // The bonuses in force today.
        static Reply Programs(Call c)
        {
            var bonuses = c.Account["referral"]["Bonuses"].Where(b =>
                Store.Date(b["EffectiveDate"]) <= DateTime.Now && (b["EndDate"] == null || b["EndDate"].Type == JTokenType.Null || Store.Date(b["EndDate"]) >= DateTime.Today));
            return Reply.Ok(new JObject
            {
                ["EmployeeId"] = c.User["OaeUserId"].ToString(),
                ["BranchId"] = c.User["OaeBranchId"],
                ["Bonuses"] = new JArray(bonuses.Select(b => b.DeepClone())),
            });
        }

        // 400 when the branch has no refer-a-friend program.
        static Reply Accept(Call c)
        {
            if ((bool?)c.User["BranchSupportsReferAFriend"] != true)
                return Reply.Error(400, 6, "The branch does not offer refer a friend");
            c.Account["referral"]["OptedInForReferAFriend"] = true;
            c.Account["referral"]["LastTermsAndConditionsAccept"] = Store.Format(DateTime.Now);
            return Reply.Ok(Details(c));
        }
    }
}
