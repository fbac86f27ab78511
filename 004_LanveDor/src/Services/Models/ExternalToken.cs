using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
	/// <summary>
	/// Represents the result of obtaining an access token.
	/// </summary>
	public class ExternalToken
	{
		/// <summary>
		/// Gets or sets the access token which is sent in headers of every request made to the API
		/// </summary>
		/// <value>The access token.</value>
		[JsonProperty("access_token")]
		public string AccessToken { get; set; }

		/// <summary>
		/// Gets or sets the expires in seconds.
		/// </summary>
		/// <value>The expires in seconds.</value>
		[JsonProperty("expires_in")]
		public int ExpiresIn { get; set; }
	}
}
