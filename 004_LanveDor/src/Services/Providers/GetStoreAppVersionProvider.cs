/*
 * Returns a fixed app-store base address through the IBaseUrlProvider contract.
 */
namespace LanveDor.Services.Providers
{
    public class GetStoreAppVersionProvider : IBaseUrlProvider
    {
        public string BaseUrl => $"https://play.google.com/store/apps";
    }
}
