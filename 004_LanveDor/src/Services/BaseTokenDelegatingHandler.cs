/*
 * Wraps every outgoing HTTP call in a Polly circuit breaker and times it. SendAsync runs
 * RunAndTrack inside the breaker, and RunAndTrack records URL, method, status and duration around
 * the inner handler's call. While the circuit is open, a break caused by bad status codes returns
 * a synthetic response with the last status. A break caused by exceptions rethrows the last
 * exception.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.Services.Analytics.Measurements;
using Polly;
using Polly.CircuitBreaker;
using System.Linq;
using System.Net;

namespace LanveDor.Services
{
    public class BaseTokenDelegatingHandler : DelegatingHandler
    {
        /// <summary>
        /// Shared by all instances; a response with one of these codes counts as a failure for the
        /// breaker.
        /// </summary>
        protected static System.Net.HttpStatusCode[] httpStatusCodesWorthRetrying = {
          HttpStatusCode.RequestTimeout, // 408
          HttpStatusCode.InternalServerError, // 500
          HttpStatusCode.BadGateway, // 502
          HttpStatusCode.ServiceUnavailable, // 503
          HttpStatusCode.GatewayTimeout // 504
        };

        /// <summary>
        /// Each handler instance has its own breaker. It opens when at least half of at least 8
        /// calls in a 15-second window failed, by HttpRequestException or a listed status, and then
        /// rejects calls for 15 seconds.
        /// </summary>
        protected Polly.CircuitBreaker.AsyncCircuitBreakerPolicy<HttpResponseMessage> breaker = Policy
               .Handle<HttpRequestException>()
               .OrResult<HttpResponseMessage>(r => httpStatusCodesWorthRetrying.Contains(r.StatusCode))
               .AdvancedCircuitBreakerAsync(0.5, TimeSpan.FromSeconds(15), 8, TimeSpan.FromSeconds(15));

        private IApiDurationMeasurementFactory measurementFactory;

        public BaseTokenDelegatingHandler(HttpMessageHandler innerHandler, IApiDurationMeasurementFactory measurementFactory) : base(innerHandler)
        {
            // Only a plain HttpClientHandler is switched to the system default proxy, and proxy
            // use is turned off when none is configured.
            if (innerHandler is HttpClientHandler httpClientHandler)
            {
                httpClientHandler.Proxy = System.Net.WebRequest.DefaultWebProxy;
                httpClientHandler.UseProxy = httpClientHandler.Proxy != null;
            }
            this.measurementFactory = measurementFactory;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
                                                               CancellationToken cancellationToken)
        {
            try
            {
                return await breaker.ExecuteAsync(() => RunAndTrack(request, cancellationToken));
            }
            catch (BrokenCircuitException<HttpResponseMessage> exception)
            {
                return new HttpResponseMessage(exception.Result.StatusCode)
                {
                    ReasonPhrase = exception.Result.ReasonPhrase,
                    RequestMessage = request
                };
            }
            catch (BrokenCircuitException)
            {
                throw breaker.LastException;
            }
        }

        private async Task<HttpResponseMessage> RunAndTrack(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            IApiDurationMeasurement measurement = null;

            try
            {
                measurement = measurementFactory.Create();

                measurement.SetUrl(
                        request.RequestUri.GetLeftPart(UriPartial.Path)
                    );

                measurement.Method = request.Method.ToString();
                measurement.Start();

                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                measurement.StatusCode = (int)response.StatusCode;
                return response;
            }
            finally
            {
                // Stopping and tracking in finally also records failed calls, which have no status
                // code set.
                measurement.Stop();
                measurement.TrackMeasurement();
            }
        }
    }
}
