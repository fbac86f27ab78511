using LanveDor.Services.Models;
using LanveDor.Services.Repositories;

namespace LanveDor.Services.Fake
{
    /// <summary>
    /// Extends the real contract so the fake works wherever IActivityRepository is expected.
    /// </summary>
    public interface IActivityRepositoryFake : IActivityRepository
    {
        /// <summary>
        /// Inserts an assignment when accepted
        /// </summary>
        void AcceptedJob();

        /// <summary>
        /// Named after ActivityType.AppliedToJob, as the other methods mirror further activity
        /// types.
        /// </summary>
        void AppliedToJob();

        /// <summary>
        /// Removes the assignment record from the list
        /// </summary>
        void DeclinedJob();

        /// <summary>
        /// Creates and assigns a dummy activity to the user
        /// </summary>
        void RegisterLateForAssignment();

        /// <summary>
        /// Creates and assigns a dummy activity to the user
        /// </summary>
        void ReportedNoShow();

        void UpdatedAvailability();

        void UpdatedProfile();
    }
}
