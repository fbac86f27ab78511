/*
 * Request criteria for a ResponseRewrite: an HTTP method plus optional regex patterns for host,
 * path and query. Null patterns are left out of the JSON and match any request.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace LanveDor.Proxy
{
	public class RewriteLocation
	{
		public HttpMethod Method { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		//targetHostRegexExpression
		public string Host { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		//targetPathRegexExpression
		public string Path { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		//targetQueryRegexExpression
		public string Query { get; set; }
	}
}
