/*
 * Returns the opt-out request's identity fields together with a request id, the request date and a
 * status string.
 */
using System;

namespace LanveDor.Services.Models
{
    public class OptoutResponse
    {
        public string requestId { get; set; }
        public string userId { get; set; }
        public string idSource { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public DateTime requestDate { get; set; }
        public string status { get; set; }
    }
}
