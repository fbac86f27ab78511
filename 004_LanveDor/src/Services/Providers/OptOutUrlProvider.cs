/*
 * Returns a constant opt-out endpoint address and a constant header key, unchanged on every read.
 */
namespace LanveDor.Services.Providers
{
    public class OptOutUrlProvider : IOptOutUrlProvider
    {
        public string OptOutUrl => $"https://api.optout.example/common-optout-service/optoutRequest";
        public string OptOutHeaderKey => $"<OPTOUT_API_KEY>";
    }
}
