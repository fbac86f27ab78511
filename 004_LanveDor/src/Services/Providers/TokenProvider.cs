/*
 * Base contract with one settable token string, which the auth and external token providers
 * extend.
 */
namespace LanveDor.Services.Providers
{
    public interface ITokenProvider
    {
        string Token { get; set; }
    }
}
