/*
 * Returns a new ApiDurationMeasurement on each call, so each request is timed separately.
 */
namespace LanveDor.Services.Analytics.Measurements
{
	public class ApiDurationMeasurementFactory : IApiDurationMeasurementFactory
	{
		public IApiDurationMeasurement Create()
		{
			return new ApiDurationMeasurement();
		}
	}
}
