/*
 * Holds a token response; JsonProperty maps the snake_case token and expiry fields, while UserId
 * binds by its own name.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class LoginResult
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("expires_in")]
        public double ExpiresIn { get; set; }

        public int UserId { get; set; }
    }
}
