/*
 * Refit client fetching a store details page for an app id as raw text. The request uses hl=en and
 * browser-style headers packed into one comma-separated Headers attribute.
 */
using Refit;
using System.Threading.Tasks;

namespace LanveDor.Services
{
    public interface IGetStoreAppVersion
    {
        [Headers("Accept:text/html,User-Agent:Mozilla/5.0 (Windows NT 6.2; WOW64; rv:19.0) Gecko/20100101 Firefox/19.0,Accept-Charset:ISO-8859-1")]
        [Get("/details?id={id}&hl=en")]
        Task<string> GetAppVersion(string id);
    }
}
