/*
 * Describes one response rewrite: a RewriteLocation that selects requests, and an ordered list of
 * rules to apply to the matching responses. ChangeStatusTo and ChangeBodyTo are chainable
 * builders. Each first removes any existing rule of its type, so the latest call wins. Serialize
 * and Deserialize round-trip the rewrite through JSON with embedded type names for the rule list,
 * and deserialization resolves those names only through ResponseRewriteSerializationBinder.
 */
using LanveDor.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace LanveDor.Proxy
{
	public class ResponseRewrite
	{
		[JsonProperty]
		public RewriteLocation Location { get; set; } = new RewriteLocation();

		[JsonProperty]
		List<IRewriteRule> Rules { get; set; } = new List<IRewriteRule>();

		public bool IsMatch(HttpRequestMessage requestMessage)
		{
			// An unset Method defaults to GET, so a location without a method never matches POST
			// or other requests.
			var methodMatch = requestMessage.Method == (Location.Method ?? HttpMethod.Get);
			// The host, path and query patterns are unanchored, case-insensitive regexes, so "api"
			// matches any host that contains it. An empty pattern matches everything.
			var hostMatch = Location.Host.IsNotEmpty() ? Regex.IsMatch(requestMessage.RequestUri.Host, Location.Host, RegexOptions.IgnoreCase) : true;
			var pathMatch = Location.Path.IsNotEmpty() ? Regex.IsMatch(requestMessage.RequestUri.AbsolutePath, Location.Path, RegexOptions.IgnoreCase) : true;
			var queryMatch = Location.Query.IsNotEmpty() ? Regex.IsMatch(requestMessage.RequestUri.Query, Location.Query, RegexOptions.IgnoreCase) : true;
			return methodMatch && hostMatch && pathMatch && queryMatch;
		}

		public ResponseRewrite ChangeStatusTo(System.Net.HttpStatusCode statusCode)
		{
			RemoveExistingRule(typeof(RewriteResponseStatusRule));
			// Removing and then re-adding moves the rule to the end of the list. For example,
			// ChangeStatusTo, then ChangeBodyTo, then ChangeStatusTo applies the body first and
			// the status second.
			Rules.Add(new RewriteResponseStatusRule(statusCode, typeof(RewriteResponseStatusRule)));
			return this;
		}

		public ResponseRewrite ChangeBodyTo(string body)
		{
			RemoveExistingRule(typeof(RewriteResponseBodyRule));
			Rules.Add(new RewriteResponseBodyRule(body));
			return this;
		}

		public HttpResponseMessage Apply(HttpResponseMessage responseMessage)
		{
			foreach (var rule in Rules)
			{
				responseMessage = rule.Apply(responseMessage);
			}

			return responseMessage;
		}

		public string Serialize()
		{
			return JsonConvert.SerializeObject(this,
				new JsonSerializerSettings
				{
					TypeNameHandling = TypeNameHandling.Auto
				});
		}

		public static ResponseRewrite Deserialize(string json)
		{
			return JsonConvert.DeserializeObject<ResponseRewrite>(json,
				new JsonSerializerSettings
				{
					TypeNameHandling = TypeNameHandling.Auto,
					SerializationBinder = new ResponseRewriteSerializationBinder() ?? throw new Exception("Expected non-null")
				});
		}

		private void RemoveExistingRule(Type type)
		{
			// The type must match exactly, and only the first such rule is removed.
			var existing = Rules.FirstOrDefault(r => r.GetType().Equals(type));
			if (existing != null)
			{
				Rules.Remove(existing);
			}
		}
	}
}
