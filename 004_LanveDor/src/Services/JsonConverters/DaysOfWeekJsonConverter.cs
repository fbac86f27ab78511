using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static System.DayOfWeek;

namespace LanveDor.Services.JsonConverters
{
    /// <summary>
    /// Json converter for posting applications request parameter, availdays field.
    /// Posting api needs availdays to be json like this: "availdays": [1, 4] with.
    /// Int values corresponding to weekday, 1 being monday and 7 sunday.
    /// </summary>
    public class DaysOfWeekJsonConverter : JsonConverter
    {
        /// <summary>
        /// Returns true for every type, so apply this converter only through an attribute on the
        /// availdays member.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var json = JArray.Load(reader);

            if (json != null && json.Any())
            {
                // Each number is cast straight to DayOfWeek (0 = Sunday, 1 = Monday … 6 =
                // Saturday) with no remapping. An empty array gives an empty list.
                return (from x in json select x.Value<int>()).Cast<DayOfWeek>().ToList();
            }

            return new List<DayOfWeek>();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var parsed = new List<int>();

            // A null value is written as an empty array, [].
            if (value != null)
            {
                parsed = (from DayOfWeek x in value as List<DayOfWeek> select (int)x).ToList();
            }

            serializer.Serialize(writer, parsed);
        }
    }
}
