using LanveDor.Services;
using Microsoft.AppCenter;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Names the logged-in user in the crash reports sent to App Center.
    /// </summary>
    public class CrashLogService : ICrashLogService
    {
        public void SetUserInfo(string userId)
        {
            AppCenter.SetUserId(userId);
        }

        public void ClearUserInfo()
        {
            // Null removes the user id from later crash reports.
            AppCenter.SetUserId(null);
        }
    }
}
