/*
 * Replaces the response content with a new StringContent holding Body, discarding the original
 * content and its content headers.
 */
using System.Net.Http;

namespace LanveDor.Proxy
{
	public class RewriteResponseBodyRule : IRewriteRule
	{
		public string Body { get; set; }

		public RewriteResponseBodyRule(string body)
		{
			Body = body;
		}

		public HttpResponseMessage Apply(HttpResponseMessage responseMessage)
		{
			responseMessage.Content = new StringContent(Body);
			return responseMessage;
		}
	}

}
