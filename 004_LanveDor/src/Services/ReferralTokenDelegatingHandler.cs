/*
 * Wraps a ReferralClientHandler in BaseTokenDelegatingHandler, passing it and the measurement
 * factory unchanged to the base.
 */
using LanveDor.Services.Analytics.Measurements;

namespace LanveDor.Services
{
    public class ReferralTokenDelegatingHandler : BaseTokenDelegatingHandler
    {
        public ReferralTokenDelegatingHandler(ReferralClientHandler innerHandler, IApiDurationMeasurementFactory measurementFactory):base(innerHandler, measurementFactory)
        {

        }
    }
}
