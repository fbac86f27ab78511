/*
 * Pairs an integer communication code with a boolean preference.
 */
namespace LanveDor.Services.Models
{
    public class UserCommunicationPreference
    {
        public int Communication { get; set; }
        public bool Preference { get; set; }
    }
}
