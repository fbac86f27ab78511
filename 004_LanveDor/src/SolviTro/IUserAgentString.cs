/*
 * Supplies a user agent string through a single method.
 */
namespace SolviTro
{
    public interface IUserAgentString
    {
        string GetUserAgentString();
    }
}
