/*
 * Contract for session and user URLs and for tagging screens, user names and events. Event
 * properties are optional and default to null.
 */
using System.Collections.Generic;

namespace LanveDor.Services
{
    public interface IUXCamService
    {
        string UrlForCurrentSession();

        string UrlForCurrentUser();

        void TagScreenName(string screen);

        void TagUserName(string userName);
        
        void TagEvent(string eventName, Dictionary<string, string> properties = null);
    }
}
