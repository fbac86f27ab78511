/*
 * Refit client for activity. GetActivities fetches page number page with a fixed quantity of ten,
 * and TrackActivity posts an outbound call record as the body.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface IActivityService
    {
        [Get("/mobile/api/activity?page={page}&quantity=10")]
        IObservable<IEnumerable<Activity>> GetActivities(int page);

        [Post("/mobile/api/activity")]
        Task TrackActivity([Body] OutboundCallActivityRequest activity);
    }
}
