/*
 * Reads and writes the stored environment endpoints and applies them to the API clients.
 */
using System.Threading.Tasks;

using Akavache;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public interface IEnvironmentRepository
    {
        Task<EnvironmentEndpoints> GetEnviromentEndpointsAsync();
        Task InsertEnviromentEndpointsAsync(EnvironmentEndpoints value);
        Task LoadEnvironmentAsync();
    }
}
