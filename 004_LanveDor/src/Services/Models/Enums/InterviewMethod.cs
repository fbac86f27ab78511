/*
 * Interview methods with two labels each: an EnumMember text such as "In Person", and an
 * EnumDescription holding a numeric code string.
 */
using LanveDor.Extensions;

namespace LanveDor.Services.Models.Enums
{
    public enum InterviewMethod
    {
        [System.Runtime.Serialization.EnumMember(Value = "In Person")]
        [EnumDescription("754440000")]
        InPerson,

        [System.Runtime.Serialization.EnumMember(Value = "Phone")]
        [EnumDescription("754440001")]
        Phone
    }
}
