/*
 * Contract that gives the user agent string as a single value.
 */
namespace LanveDor.Services.Helpers
{
    public interface IUserAgentHelper
    {

        string GetUserAgent();
    }
}
