/*
 * Overrides a response's status code and sets the reason phrase to the enum name, so NotFound
 * yields "NotFound" rather than "Not Found". The Type property is written to JSON under the
 * "$type" key.
 */
using System;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;

namespace LanveDor.Proxy
{
	public class RewriteResponseStatusRule : IRewriteRule
	{
		[JsonProperty("$type")]
		public Type Type { get; set; }

		public HttpStatusCode StatusCode { get; set; }

		public RewriteResponseStatusRule(HttpStatusCode statusCode, Type type)
		{
			Type = type;
			StatusCode = statusCode;
		}

		public HttpResponseMessage Apply(HttpResponseMessage responseMessage)
		{
			responseMessage.StatusCode = StatusCode;
			responseMessage.ReasonPhrase = StatusCode.ToString();
			return responseMessage;
		}
	}
}
