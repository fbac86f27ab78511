/*
 * Passes each call straight to the UXCam SDK's static methods; only event properties need
 * converting first.
 */
using System.Collections.Generic;
using System.Linq;
using Com.UXCam;
using LanveDor.Services;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Session recording with UXCam: screens, user and events are tagged on the running session.
    /// </summary>
    public class UXCamService : IUXCamService
    {
        public string UrlForCurrentSession()
        {
            return UXCam.UrlForCurrentSession();
        }

        public string UrlForCurrentUser()
        {
            return UXCam.UrlForCurrentUser();
        }

        public void TagScreenName(string screen)
        {
            UXCam.TagScreenName(screen);
        }

        public void TagUserName(string userName)
        {
            UXCam.SetUserIdentity(userName);
        }

        public void TagEvent(string eventName, Dictionary<string, string> properties = null)
        {
            if (properties == null)
            {
                UXCam.LogEvent(eventName);
                return;
            }

            // The SDK takes Java objects, so each string value is wrapped as a Java string. A null
            // dictionary uses the overload without properties instead.
            UXCam.LogEvent(eventName, properties.ToDictionary(p => p.Key, p => (Java.Lang.Object)new Java.Lang.String(p.Value)));
        }
    }
}
