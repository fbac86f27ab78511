/*
 * A timed measurement of an API call, holding its URL, HTTP method and status code.
 */
namespace LanveDor.Services.Analytics.Measurements
{
    public interface IApiDurationMeasurement : IMeasurement
    {
        void SetUrl(string url);
        string Method { get; set; }
        int StatusCode { get; set; }
    }
}
