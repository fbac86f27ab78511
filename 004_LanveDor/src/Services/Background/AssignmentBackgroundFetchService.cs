/*
 * Refreshes live assignment data in the background, but only when the token provider reports valid
 * tokens. The repository call is the only effect, and its result is not kept here. Any exception
 * is logged and swallowed, so Fetch always completes, and the final log line reports whether the
 * repository call finished.
 */
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using System;
using System.Threading.Tasks;

namespace LanveDor.Services.Background
{
    public class AssignmentBackgroundFetchService : IAssignmentBackgroundFetchService
    {
        private readonly IJobRepository jobRepository;
        private readonly IAuthTokenProvider authTokenProvider;

        public AssignmentBackgroundFetchService(
            IJobRepository jobRepository,
            IAuthTokenProvider authTokenProvider)
        {
            this.jobRepository = jobRepository;
            this.authTokenProvider = authTokenProvider;
        }

        public async Task Fetch()
        {
            var success = false;
            try
            {
                Log.Debug("Fetch STARTED - GetLiveAssignments");
                // Comparing with true treats a null provider the same as invalid tokens, so no
                // fetch runs.
                if (this.authTokenProvider?.HasValidTokens == true)
                {
                    await this.jobRepository.GetFullLiveAssignments().ConfigureAwait(false);
                    success = true;
                }
                else
                {
                    Log.Debug("Fetch GetLiveAssignments FINISHED (NOT EXECUTED) because user is not authenticated");
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            Log.Debug($"Fetch GetLiveAssignments FINISHED with success {success}");
        }
    }
}
