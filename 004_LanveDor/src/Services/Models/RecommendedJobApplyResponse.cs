/*
 * Apply result with an assignment id and a numeric code; Success is excluded from JSON.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class RecommendedJobApplyResponse
    {
        [JsonIgnore] public bool Success { get; set; }
        public string AssignmentId { get; set; }
        public int Code { get; set; }
    }
}
