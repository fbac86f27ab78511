/*
 * Applies a rule to an HttpResponseMessage and returns the resulting response.
 */
using System.Net.Http;

namespace LanveDor.Proxy
{
    public interface IRewriteRule
    {
        HttpResponseMessage Apply(HttpResponseMessage responseMessage);
    }
}
