/*
 * Offers a forced logout, which can skip navigation when skipNavigation is true, a normal
 * asynchronous logout, and a check of whether the user is logged out.
 */
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Features;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Prism.AppModel;
using Prism.Logging;
using Prism.Navigation;

namespace LanveDor.Services
{
    public interface ILogoutService
    {
        Task ForceLogout(bool skipNavigation = false);
        Task Logout();
        bool IsLoggedOut();
    }
}
