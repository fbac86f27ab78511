// Stand-in for the mobile API's JSON patch support: applies an RFC 6902 patch (add, remove, replace, move, copy, test) to a document.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class JsonPatch
    {
        public class PatchException : Exception
        {
            public PatchException(string message) : base(message) { }
        }

        // Returns the patched copy; the document itself is left as it was (a failing patch changes nothing).
        public static JToken Apply(JToken document, JArray operations)
        {
            var root = new JObject { ["doc"] = document.DeepClone() };
            // Elements of the patch array that are not objects are skipped here, whereas under RFC
            // 6902 a malformed operation means the whole patch is not applied.
            foreach (var operation in operations.OfType<JObject>())
            {
                var op = (string)operation["op"];
                var path = (string)operation["path"] ?? throw new PatchException("Missing path");
                switch (op)
                {
                    case "add":
                        Add(root, path, Value(operation));
                        break;
                    case "remove":
                        Remove(root, path);
                        break;
                    case "replace":
                        Remove(root, path);
                        Add(root, path, Value(operation));
                        break;
                    case "move":
                        var moved = Remove(root, From(operation));
                        Add(root, path, moved);
                        break;
                    case "copy":
                        Add(root, path, Get(root, From(operation)).DeepClone());
                        break;
                    case "test":
                        if (!JToken.DeepEquals(Get(root, path), Value(operation)))
                            throw new PatchException("Test failed at " + path);
                        break;
                    default:
                        throw new PatchException("Unknown op " + op);
                }
            }
            return root["doc"];
        }

        static JToken Value(JObject operation) =>
            operation.TryGetValue("value", out var value) ? value.DeepClone() : throw new PatchException("Missing value");

        static string From(JObject operation) => (string)operation["from"] ?? throw new PatchException("Missing from");

        // Splits a JSON pointer into the parent container and the last reference token (pointers are rooted at "doc").
        static (JToken parent, string key) Locate(JObject root, string path)
        {
            if (path != "" && !path.StartsWith("/"))
                throw new PatchException("Bad path " + path);
            var tokens = ("/doc" + path).Split('/').Skip(1).Select(t => t.Replace("~1", "/").Replace("~0", "~")).ToArray();
            JToken parent = root;
            foreach (var token in tokens.Take(tokens.Length - 1))
                parent = Child(parent, token) ?? throw new PatchException("No " + path);
            return (parent, tokens.Last());
        }

        /// <summary>
        /// Here and in Add, int.TryParse also takes indexes such as "01", "+1" or " 1", which RFC
        /// 6901 rejects, allowing only "0" or digits without a leading zero.
        /// </summary>
        static JToken Child(JToken parent, string key) => parent switch
        {
            JObject o => o.TryGetValue(key, out var value) ? value : null,
            JArray a => int.TryParse(key, out var i) && i >= 0 && i < a.Count ? a[i] : null,
            _ => null,
        };

        static JToken Get(JObject root, string path)
        {
            var (parent, key) = Locate(root, path);
            return Child(parent, key) ?? throw new PatchException("No " + path);
        }

        static void Add(JObject root, string path, JToken value)
        {
            var (parent, key) = Locate(root, path);
            if (parent is JObject o)
                o[key] = value;
            else if (parent is JArray a && key == "-")
                a.Add(value);
            else if (parent is JArray array && int.TryParse(key, out var i) && i >= 0 && i <= array.Count)
                array.Insert(i, value);
            else
                throw new PatchException("Cannot add at " + path);
        }

        static JToken Remove(JObject root, string path)
        {
            var value = Get(root, path);
            if (value.Parent is JProperty property)
                property.Remove();
            else
                value.Remove();
            return value;
        }
    }
}
