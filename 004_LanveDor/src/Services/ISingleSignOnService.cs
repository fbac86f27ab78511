/*
 * Contract that turns an original URL into a single sign-on URL.
 */
using Newtonsoft.Json;

namespace LanveDor.Services
{
    public interface ISingleSignOnService
    {
        string CreateSingleSignOnUrl(string originalUrl);
    }
}
