/*
 * A selectable survey answer; IsFreeform, excluded from JSON, flags the option with one fixed id.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class SurveyResponseOption
    {
        public int Id { get; set; }
        public string ImageUrl { get; set; }
        public string Title { get; set; }
        [JsonIgnore] public bool IsFreeform => Id == 754_440_005;
    }
}
