/*
 * Factory that gives a new API duration measurement each time Create is called.
 */
namespace LanveDor.Services.Analytics.Measurements
{
    public interface IApiDurationMeasurementFactory
    {
        IApiDurationMeasurement Create();
    }
}
