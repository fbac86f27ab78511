/*
 * Offer-reject result whose only flag, Success, is excluded from JSON.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class OfferRejectResponse
    {
        [JsonIgnore] public bool Success { get; set; }
    }
}
