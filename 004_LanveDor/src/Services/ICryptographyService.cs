/*
 * Returns a hash of a string as a string.
 */
namespace LanveDor.Services
{
    public interface ICryptographyService
    {
        string HashString(string value);
    }
}
