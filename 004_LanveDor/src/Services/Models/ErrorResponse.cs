/*
 * Error payload with code, message, detail and description. It includes a helper that turns an
 * HTTP error body into error codes.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace LanveDor.Services.Models
{
	public class ErrorResponse
	{
		public int Code { get; set; }

		public string Message { get; set; }

		public string Detail { get; set; }

		public string Description { get; set; }

		public static async Task<ErrorResponseCodes[]> GetErrorResponseCodes(HttpContent httpContent)
		{
			var responseContentString = await httpContent.ReadAsStringAsync();

			var token = JToken.Parse(responseContentString);
			var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

			// The body may be an array of errors or a single object; parsing to a JToken first
			// decides which shape to deserialize. Each Code is cast to ErrorResponseCodes even
			// when no defined member has that value.
			if (token.Type == JTokenType.Array)
			{
				return JsonConvert.DeserializeObject<ErrorResponse[]>(responseContentString, settings).Select(e => (ErrorResponseCodes)e.Code).ToArray();
			}

			var errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(responseContentString, settings);
			return new[] { (ErrorResponseCodes)errorResponse.Code };
		}
	}
}
