/*
 * Contract for running a fetch of assignments, which finishes when the returned task completes.
 */
using System.Threading.Tasks;

namespace LanveDor.Services.Background
{
    public interface IAssignmentBackgroundFetchService
    {
        Task Fetch();
    }
}
