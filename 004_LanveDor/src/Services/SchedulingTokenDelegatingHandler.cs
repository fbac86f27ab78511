/*
 * A token delegating handler tied to SchedulingClientHandler, with all of its behaviour taken from
 * BaseTokenDelegatingHandler.
 */
using LanveDor.Services.Analytics.Measurements;

namespace LanveDor.Services
{
    public class SchedulingTokenDelegatingHandler : BaseTokenDelegatingHandler
    {
        public SchedulingTokenDelegatingHandler(SchedulingClientHandler innerHandler, IApiDurationMeasurementFactory measurementFactory) : base(innerHandler, measurementFactory)
        {
        }
    }
}
