/*
 * Attaches a user id to crash logs, or clears it.
 */
using LanveDor.Services.Models;
namespace LanveDor.Services
{
    public interface ICrashLogService
    {
        void SetUserInfo(string userId);
        void ClearUserInfo();
    }
}
