/*
 * Put records an offer's view length for a job, and Take reads that length and clears it.
 */
using System.Threading.Tasks;
using Akavache;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public interface IAnalyticsRepository
    {
        Task PutOfferViewLength(string jobId, int viewLength);
        Task<int> TakeOfferViewLength(string jobId);
    }
}
