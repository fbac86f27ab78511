/*
 * W-2 tax info states that Json.NET writes and reads as strings. Each member uses the camel-case
 * text in its EnumMember attribute, such as "notYetMailed", and not its C# name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LanveDor.Services
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum W2TaxInfoType
    {
        [EnumMember(Value = "updateAddressNotYetMailed")]
        UpdateAddressNotYetMailed,

        [EnumMember(Value = "updateAddressNotYetMailedNewYear")]
        UpdateAddressNotYetMailedNewYear,

        [EnumMember(Value = "notYetMailed")]
        NotYetMailed,

        [EnumMember(Value = "mailedNotAvailableOnline")]
        MailedNotAvailableOnline,

        [EnumMember(Value = "mailedAvailableOnline")]
        MailedAvailableOnline
    }
}
