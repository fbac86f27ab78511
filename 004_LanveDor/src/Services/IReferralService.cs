/*
 * Refit contract for referral employee details, eligible programs and terms and conditions. On the
 * two GET calls, userId is not in the route, so Refit sends it as a query value. On Accept, userId
 * fills the employeeId value in the template.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface IReferralService
    {
        [Get("/api/Employee/Details")]
        Task<ReferralEmployeeDetails> GetEmployeeDetails(string userId);

        [Get("/api/Employee/EligiblePrograms")]
        Task<ReferralEligiblePrograms> GetEligiblePrograms(string userId);

        [Get("/api/TermsAndConditions/GetTermsAndConditions")]
        IObservable<ReferralTermsAndConditions> GetTermsAndConditions();

        [Post("/api/TermsAndConditions/Accept?employeeId={userId}")]
        Task AcceptTermsAndConditions(string userId);
    }
}
