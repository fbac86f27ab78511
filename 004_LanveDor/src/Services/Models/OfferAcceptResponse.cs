/*
 * Offer-accept result; JsonIgnore keeps Success out of JSON, leaving AssignmentId.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class OfferAcceptResponse
    {
        [JsonIgnore] public bool Success { get; set; }
        public string AssignmentId { get; set; }
    }
}
