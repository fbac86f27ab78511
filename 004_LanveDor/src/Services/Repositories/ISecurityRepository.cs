/*
 * PIN management for the current user: set, test and remove a PIN, plus a bypass flag.
 */
using System.Threading.Tasks;
using Akavache;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public interface ISecurityRepository
    {
        Task<bool> IsPinSet();
        Task SetPin(string pin);
        Task RemovePin();
        Task SetPinBypass(bool pinBypass);
        Task<bool> GetPinBypass();
        Task<bool> TestPin(string pin);
    }
}
