/*
 * Computes a JSON Patch between two tokens as a lazily yielded sequence. Where both are objects it
 * removes names found only in the original, adds names found only in the modified one, then
 * recurses into names they share. Any other pair is compared by deep equality and, if different,
 * replaced whole at the current path, so arrays are replaced as a unit rather than diffed by
 * element.
 */
using System.Collections.Generic;
using System.Linq;
using LanveDor.Services.JsonConverters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanveDor.Services
{
    /// <summary>
    /// One JSON Patch (RFC 6902) operation; CreatePatch gives the operations that turn one document into another.
    /// </summary>
    public class JsonPatch
    {
        [JsonProperty("op")]
        [JsonConverter(typeof(PatchOperationConverter))]
        public PatchOperation Operation { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }

        [JsonProperty("value")]
        public JToken Value { get; set; }

        /// <summary>
        /// Newtonsoft calls this method by naming convention, so Remove operations are written
        /// without a "value" member.
        /// </summary>
        public bool ShouldSerializeValue() => Operation != PatchOperation.Remove;

        public static IEnumerable<JsonPatch> CreatePatch(JToken original, JToken modified, string path = "")
        {
            if (original is JObject originalObject && modified is JObject modifiedObject)
            {
                var originalNames = originalObject.Properties().Select(p => p.Name).ToList();
                var modifiedNames = modifiedObject.Properties().Select(p => p.Name).ToList();

                foreach (var name in originalNames.Except(modifiedNames))
                {
                    yield return new JsonPatch { Operation = PatchOperation.Remove, Path = path + "/" + Escape(name) };
                }

                foreach (var name in modifiedNames.Except(originalNames))
                {
                    yield return new JsonPatch { Operation = PatchOperation.Add, Path = path + "/" + Escape(name), Value = modifiedObject[name] };
                }

                foreach (var name in originalNames.Intersect(modifiedNames))
                {
                    foreach (var patch in CreatePatch(originalObject[name], modifiedObject[name], path + "/" + Escape(name)))
                    {
                        yield return patch;
                    }
                }
            }
            else if (!JToken.DeepEquals(original, modified))
            {
                yield return new JsonPatch { Operation = PatchOperation.Replace, Path = path, Value = modified };
            }
        }

        /// <summary>
        /// Tilde must be escaped before slash, as RFC 6901 requires, or the "~1" made from a slash
        /// would turn into "~01"; "a/b~c" gives "a~1b~0c".
        /// </summary>
        private static string Escape(string name) => name.Replace("~", "~0").Replace("/", "~1");
    }
}
