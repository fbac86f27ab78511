/*
 * Supplies referral data for demo mode. Employee details and eligible programs are parsed from
 * fixed JSON on every call and wrapped in completed tasks, so the id arguments have no effect.
 * Accepting terms does nothing. Only the terms and conditions come from demo storage, delayed by
 * its latency.
 */
using LanveDor.Services.Models;
using LanveDor.DemoMode;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System;
using Newtonsoft.Json;

namespace LanveDor.Services.Fake
{
    public class ReferralServiceFake : IReferralService
    {
        /// <summary>
        /// Fixed employee record: opted in, the branch offers referrals, total earnings are zero,
        /// and the referral code is appdemo.
        /// </summary>
        private const string employeeDetail_JSON = "{\"employeeId\":\"275e9ec7-6f96-eb11-8128-005056a70bf9\",\"branchId\":\"7b4b4768-5d9f-ec11-80e2-005056a71dbe\",\"referralCode\":\"appdemo\",\"branchOffersReferAFriend\":true,\"totalEarnings\":0.0,\"OptedInForReferAFriend\":true,\"LastTermsAndConditionsAccept\":\"2022-04-24T00:46:39Z\",\"LastTermsAndConditionsUpdate\":\"2019-04-11T22:11:37Z\"}";
        /// <summary>
        /// Fixed program list holding one branch-wide bonus. Its description begins with a space,
        /// and its end date is a far-future value rather than null.
        /// </summary>
        private const string eligibleProgram_JSON = "{\"employeeId\":\"275e9ec7-6f96-eb11-8128-005056a70bf9\",\"branchId\":\"7b4b4768-5d9f-ec11-80e2-005056a71dbe\",\"bonuses\":[{\"bonusTypeName\":\"Branch-wide\",\"jobTypeEnglish\":null,\"jobTypeSpanish\":null,\"accountName\":null,\"programDescription\":\" needs more associates like you! For each person who applies with your code and works their first 160 hours, you'll get $100.\",\"programId\":\"f57576d3-67b0-ec11-80e8-005056a71dbe\",\"bonusName\":\"Appdemo Referral Program\",\"bonusType\":754440000,\"minHoursRequired\":160,\"bonusAmount\":100.0,\"effectiveDate\":\"2022-03-30T04:00:00Z\",\"endDateValue\":null,\"endDate\":\"9999-12-31T23:59:59Z\"}]}";

        readonly IDemoModeStorage storage;

        public ReferralServiceFake(
            IDemoModeStorage storage)
        {
            this.storage = storage;
        }

        public Task<ReferralEmployeeDetails> GetEmployeeDetails(string employeeId)
        {
            // Each call builds a new object, so changes a caller makes are not seen by later
            // calls.
            return Task.FromResult(JsonConvert.DeserializeObject<ReferralEmployeeDetails>(employeeDetail_JSON));
        }

        public Task<ReferralEligiblePrograms> GetEligiblePrograms(string userId)
        {
            return Task.FromResult(JsonConvert.DeserializeObject<ReferralEligiblePrograms>(eligibleProgram_JSON));
        }

        public Task AcceptTermsAndConditions(string userId)
        {
            return Task.CompletedTask;
        }

        public IObservable<ReferralTermsAndConditions> GetTermsAndConditions()
        {
            return storage.GetTermsAndConditions().Delay(storage.Latency);
        }
    }
}
