/*
 * Exposes one constant base address, returned unchanged on every BaseUrl read.
 */
namespace LanveDor.Services.Providers
{
    public class BaseUrlProvider : IBaseUrlProvider
    {
        public string BaseUrl => PROD_Url;

        const string PROD_Url = "https://mobileapi.example";



    }
}
