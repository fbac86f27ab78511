using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class RecommendedJobApplyResponse
    {
        [JsonIgnore] public bool Success { get; set; }
    }
}
