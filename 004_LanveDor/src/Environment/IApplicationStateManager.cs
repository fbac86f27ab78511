using System.Threading.Tasks;

namespace LanveDor.Environment
{
    /// <summary>
    /// Manages the global state of the application.
    /// </summary>
    public interface IApplicationStateManager
    {
        /// <summary>
        /// Can be set directly, as well as through EnableDemoMode and DisableDemoMode.
        /// </summary>
        bool IsInDemoMode { get; set; }

        void EnableDemoMode();

        void DisableDemoMode();

        Task InitializeAssignmentData();

        /// <summary>
        /// Each call takes the id from the previous stage: a recommended job becomes offered, and
        /// an offered job becomes assigned.
        /// </summary>
        Task OfferJob(string recommendedJobId);

        Task AssignJob(string offeredJobId);
    }
}
