/*
 * Declares the app events that can be recorded, and the repository that records whether each event
 * has happened. Events can carry data and can be stored per user or device-wide.
 */
using System.Threading.Tasks;
using Akavache;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Plugin.DeviceInfo;
using LanveDor.Services.Providers;

namespace LanveDor.Services.Repositories
{
    /// <summary>
    /// Storage keys are built from member names, so renaming a member orphans its old records. For
    /// user 42, UserLoggedIn is stored as "42UserLoggedIn", or as "UserLoggedIn" when userSpecific
    /// is false.
    /// </summary>
    public enum AppEvents {
        AvailabilityOpened,
        AssignmentsOpened,
        Applied, 
        PayStubOpened,
        InboxOpened,
        AllowedPushNotificationsOniOS9,
        AcceptedOffer,
        UserLoggedIn,
        ReviewRequestDismissedOrAccepted,
        DisplayingInitialReviewToast,
        ImprovedReviewToast
    }
    public interface IEventsRepository
    {
        Task<bool> HasHappened(AppEvents appEvent, bool userSpecific = true);
        Task<bool> HasNotHappened(AppEvents appEvent, bool userSpecific = true);
        void RegisterHappened(AppEvents appEvent, bool userSpecific = true);
        void UnregisterHappened(AppEvents appEvent, bool userSpecific = true);
        Task<T> GetEventData<T>(AppEvents appEvent, bool userSpecific = true);
        Task RegisterHappenedWithData<T>(AppEvents appEvent, T data, bool userSpecific = true);
        Task UnregisterHappenedOfType<T>(AppEvents appEvent, bool userSpecific = true);
    }
}
