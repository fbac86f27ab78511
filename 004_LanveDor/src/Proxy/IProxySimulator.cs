/*
 * Processes HTTP responses using ResponseRewrite entries that can be added, removed or cleared,
 * with IsEnabled switchable at runtime.
 */
using System.Net.Http;

namespace LanveDor.Proxy
{
    public interface IProxySimulator
    {
        bool IsEnabled { get; set; }
        void AddResponseRewrite(ResponseRewrite responseRewrite);
        void RemoveResponseRewrite(ResponseRewrite responseRewrite);
        void ClearSettings();
        /// <summary>
        /// Takes a response and returns one, which may be a different object from the one passed
        /// in.
        /// </summary>
        HttpResponseMessage ProcessResponse(HttpResponseMessage httpResponseMessage);
    }
}
