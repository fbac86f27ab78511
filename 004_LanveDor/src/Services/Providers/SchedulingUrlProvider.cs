/*
 * Returns one constant base address through IBaseUrlProvider on every BaseUrl read.
 */
namespace LanveDor.Services.Providers
{
    public class SchedulingUrlProvider : IBaseUrlProvider
    {
        public string BaseUrl => $"https://schedulingapi.example";
    }
}
