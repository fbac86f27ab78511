/*
 * Lists eight named API environments plus Other. Each one carries a short text label through
 * EnumDescription, such as "dev1" or "stg2".
 */
using LanveDor.Extensions;

namespace LanveDor.Services.Models
{
    public enum ApiEnvironment
    {
        [EnumDescription("dev1")]
        Dev1,

        [EnumDescription("dev6")]
        Dev6,

        [EnumDescription("dev9")]
        Dev9,

        [EnumDescription("qa1")]
        Qa1,

        [EnumDescription("qa2")]
        Qa2,

        [EnumDescription("qa3")]
        Qa3,

        [EnumDescription("stg1")]
        Stg1,

        [EnumDescription("stg2")]
        Stg2,

        [EnumDescription("Other")]
        Other
    }
}
