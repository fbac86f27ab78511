/*
 * Contract for reading activities one page at a time as an observable, and for recording an
 * outbound call with an optional jobTitle and regardingObjectId.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Akavache;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using Microsoft.AppCenter.Crashes;

namespace LanveDor.Services.Repositories
{
    public interface IActivityRepository
    {
        IObservable<IEnumerable<Activity>> GetActivities(int page);
        void TrackOutboundCall(string callTo, string jobTitle = null, string regardingObjectId = null);
    }
}
