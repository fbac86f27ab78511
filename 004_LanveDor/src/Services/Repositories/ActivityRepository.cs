/*
 * Sends activity requests through the user-initiated API service: reading pages of activities and
 * logging outbound phone calls. Call logging runs in the background. Its result is discarded, and
 * only a failure reaches the user, as a modal alert.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public class ActivityRepository : IActivityRepository
    {
        #region Fields
		private IApiService<IActivityService> activityService;
		private IModalService modalService;
		#endregion

		public ActivityRepository(IApiService<IActivityService> activityService, IModalService modalService)
		{
			this.activityService = activityService;
			this.modalService = modalService;
		}

		#region Queries
        public IObservable<IEnumerable<Activity>> GetActivities(int page)
		{
			// Returns the service observable unchanged, with page passed through as given.
			return activityService.UserInitiated.GetActivities(page);
        }
        #endregion

        #region Commands
        /// <summary>
        /// Log the outbound call.
        /// </summary>
        /// <param name="callTo">Phone number of where call is placed.</param>
        public void TrackOutboundCall(string callTo, string jobTitle = null, string regardingObjectId = null)
        {
            // The request starts here. ObserveOn uses the synchronization context that is current
            // at call time, so the failure alert is raised on the caller's context.
            activityService.UserInitiated.TrackActivity(new OutboundCallActivityRequest(callTo, jobTitle, regardingObjectId))
                           .ToObservable()
                           .ObserveOn(SynchronizationContext.Current)
                           .Subscribe(o =>
                           {
                               // nothing to do with the response 
                           },
                           async ex =>
                           {
                               // The failure is logged first. The alert then names the number
                               // whose call could not be logged.
                               Log.Error(ex);
                               await modalService.DisplayOutboundCallNotLoggedAlertAsync(callTo);
                           });
        }
        #endregion
    }
}
