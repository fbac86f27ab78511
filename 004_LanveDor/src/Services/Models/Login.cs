/*
 * Builds the token request body for either a username/password sign-in or a refresh-token renewal.
 * The constructor used fixes GrantType, and the AliasAs attributes set the field names Refit
 * sends.
 */
using Refit;

namespace LanveDor.Services.Models
{
    public class Login
    {
        public Login(string username, string password)
        {
            Username = username;
            Password = password;
            GrantType = "password";
        }

        public Login(string refreshToken)
        {
            RefreshToken = refreshToken;
            GrantType = "refresh_token";
        }

        [AliasAs("username")]
        public string Username { get; set; }

        [AliasAs("password")]
        public string Password { get; set; }

        [AliasAs("grant_type")]
        public string GrantType { get; set; }

        [AliasAs("refresh_token")]
        public string RefreshToken { get; set; }
    }
}
