/*
 * Request carrying a user id, its id source, name and email for an opt-out.
 */
namespace LanveDor.Services.Models
{
    public class OptoutRequest
    {
        public string userId { get; set; }
        public string idSource { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
    }
}
