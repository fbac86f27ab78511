using Newtonsoft.Json;
using System;

namespace LanveDor.Services.JsonConverters
{
    /// <summary>
    /// Json converter for Employment Type. This has a unique conditional.
    /// </summary>
    public class EmploymentTypeJsonConverter : JsonConverter
    {
        /// <summary>
        /// Wire codes shared by reading and writing, so changing one changes both directions.
        /// </summary>
        private const string TEMP = "Temp";
        private const string TTH = "TTH";
        private const string DH = "DH";

        /// <summary>
        /// Determines whether this converter can be used to convert a given object type.
        /// </summary>
        /// <returns><c>true</c> if can convert the specified object type; otherwise, <c>false</c>.</returns>
        /// <param name="objectType">Object type.</param>
        public override bool CanConvert(Type objectType)
        {
            // Accepts any type; attach it only to EmploymentType members.
            return true;
        }

        /// <summary>
        /// Reads the type of the json to.
        /// </summary>
        /// <returns>The json to type.</returns>
        /// <param name="reader">Reader.</param>
        /// <param name="objectType">Object type.</param>
        /// <param name="existingValue">Existing value.</param>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The match is case-sensitive. Unknown codes and a JSON null both read as Temp.
            switch ((string)reader.Value)
            {
                case TEMP:
                    return EmploymentType.Temp;
                case TTH:
                    return EmploymentType.TempToHire;
                case DH:
                    return EmploymentType.DirectHire;
                default:
                    return EmploymentType.Temp;
            }
        }

        /// <summary>
        /// Writes the json to type.
        /// </summary>
        /// <param name="writer">Writer.</param>
        /// <param name="value">Value.</param>
        /// <param name="serializer">Serializer.</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Unboxing cast, so value must be an EmploymentType. Any value outside the three cases
            // is written as "", which reads back as Temp.
            var employmentTypeValue = (EmploymentType)value;
            var writeValue = string.Empty;

            switch (employmentTypeValue)
            {
                case EmploymentType.Temp:
                    writeValue = TEMP;
                    break;
                case EmploymentType.TempToHire:
                    writeValue = TTH;
                    break;
                case EmploymentType.DirectHire:
                    writeValue = DH;
                    break;
                default:
                    writeValue = "";
                    break;
            }
            writer.WriteValue(writeValue);
        }
    }
}
