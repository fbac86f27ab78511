/*
 * Maps PatchOperation values to and from the lowercase JSON strings "add", "remove" and "replace".
 */
using Newtonsoft.Json;
using System;

namespace LanveDor.Services.JsonConverters
{
    /// <summary>
    /// Json converter for Patch Operation.
    /// </summary>
    public class PatchOperationConverter : JsonConverter
    {
        private const string ADD = "add";
        private const string REMOVE = "remove";
        private const string REPLACE = "replace";

        /// <summary>
        /// Accepts every type, so which properties use this converter is decided wherever it is
        /// attached.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Matching is case-sensitive. A null token, or any other string such as "Add" or
            // "move", reads as Replace. A non-string token such as a number throws on this cast.
            switch ((string)reader.Value)
            {
                case ADD:
                    return PatchOperation.Add;
                case REMOVE:
                    return PatchOperation.Remove;
                case REPLACE:
                    return PatchOperation.Replace;
                default:
                    return PatchOperation.Replace;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            switch ((PatchOperation)value)
            {
                case PatchOperation.Add:
                    writer.WriteValue(ADD);
                    break;
                case PatchOperation.Remove:
                    writer.WriteValue(REMOVE);
                    break;
                case PatchOperation.Replace:
                    writer.WriteValue(REPLACE);
                    break;
            }
        }
    }
}
