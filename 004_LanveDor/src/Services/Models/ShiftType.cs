/*
 * Shift type code, read from the JSON field "shiftType", with English and Spanish labels.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class ShiftType
    {
        [JsonProperty("shiftType")] public int Type { get; set; }
        public string ShiftEnglish { get; set; }
        public string ShiftSpanish { get; set; }
    }
}
