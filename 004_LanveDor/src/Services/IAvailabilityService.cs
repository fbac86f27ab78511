/*
 * Refit client reading availability with GET and replacing it with PUT on the same path. The
 * update returns the raw HttpResponseMessage to the caller.
 */
using System;
using System.Net.Http;
using Refit;
using LanveDor.Services.Models;

namespace LanveDor.Services
{
    public interface IAvailabilityService
    {
        [Get("/mobile/api/availability")]
        IObservable<Availability> GetAvailability();

        [Put("/mobile/api/availability")]
        IObservable<HttpResponseMessage> UpdateAvailability([Body] Availability availability);
    }
}
