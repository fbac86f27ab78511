/*
 * Error response whose JSON "Details" field is read as SurveyError.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class SurveyPostResponse : ErrorResponse
    {
        [JsonProperty("Details")]
        public SurveyErrorType SurveyError { get; set; }
    }
}
