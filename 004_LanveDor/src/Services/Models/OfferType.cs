/*
 * Offer kinds. The attached StringEnumConverter makes Newtonsoft write them as the names "Offer"
 * or "PWO" rather than as numbers.
 */
using LanveDor.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LanveDor.Services.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OfferType
    {
        [EnumDescription("Offer")]
        Offer,
        [EnumDescription("PWO")]
        PWO,

    }
}
