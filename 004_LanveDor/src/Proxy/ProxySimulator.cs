/*
 * When IsEnabled is set, passes each HTTP response through every registered rewrite whose location
 * matches the response's originating request. Rewrites run in the order they were added, and each
 * one receives the previous one's output, so later rewrites overwrite earlier changes to the same
 * status or body.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Serialization;

namespace LanveDor.Proxy
{
	public class ProxySimulator : IProxySimulator
	{
		List<ResponseRewrite> ResponseRewrites { get; set; } = new List<ResponseRewrite>();

		public bool IsEnabled { get; set; }

		public void AddResponseRewrite(ResponseRewrite responseRewrite)
		{
			// ResponseRewrite does not override Equals, so duplicates are judged by reference; two
			// separate rewrites with identical settings can both be added.
			if (!ResponseRewrites.Contains(responseRewrite))
			{
				ResponseRewrites.Add(responseRewrite);
			}
		}

		public void RemoveResponseRewrite(ResponseRewrite responseRewrite)
		{
			ResponseRewrites.Remove(responseRewrite);
		}

		public void ClearSettings()
		{
			ResponseRewrites.Clear();
		}

		public HttpResponseMessage ProcessResponse(HttpResponseMessage response)
		{
			if (IsEnabled)
			{
				foreach (var responseRewrite in ResponseRewrites)
				{
					if (responseRewrite.IsMatch(response.RequestMessage))
					{
						response = responseRewrite.Apply(response);
					}
				}
			}

			return response;
		}
	}
}
