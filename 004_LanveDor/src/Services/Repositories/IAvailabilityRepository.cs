/*
 * Contract for loading the user's Availability as an observable and for saving a changed one, with
 * the outcome reported as a bool.
 */
using System;
using System.Reactive.Linq;
using Akavache;
using LanveDor.Services.Models;
using LanveDor.Utils;

namespace LanveDor.Services.Repositories
{
    public interface IAvailabilityRepository
    {
        IObservable<Availability> GetAvailability();
        IObservable<bool> UpdateAvailability(Availability availability);
    }
}
