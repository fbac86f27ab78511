/*
 * Returns one constant base address through IBaseUrlProvider on every BaseUrl read.
 */
namespace LanveDor.Services.Providers
{
    public class ReferralUrlProvider : IBaseUrlProvider
    {
        public string BaseUrl => PROD_Url;

        const string PROD_Url = "https://referralapi.example";
    }
}
