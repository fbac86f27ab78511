/*
 * Result codes for an interview report, plus report types that Json.NET writes as strings: "late",
 * "notcoming" and "CheckIn". CheckIn uses its plain name because it has no EnumMember value.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LanveDor.Services
{
    public enum InterviewReportResult
    {
        Success,
        NotFound,
        BadRequest,
        Unauthorized
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum InterviewReportType
    {
        [EnumMember(Value = "late")]
        RunningLate,
        [EnumMember(Value = "notcoming")]
        NotComing,
        CheckIn
    }
}
