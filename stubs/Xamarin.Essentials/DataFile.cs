// Part of the Xamarin.Essentials stand-in: one JSON object kept in a file of the phone's data folder, read once per folder
// and written back on each change (null name: kept in memory only). The Plugins and Akavache stand-ins use it too.
using System;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Xamarin.Essentials
{
    internal sealed class DataFile
    {
        static readonly JsonSerializerOptions readable = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            WriteIndented = true
        };

        readonly string name;
        JsonObject values;
        string loadedFrom;

        public DataFile(string name)
        {
            this.name = name;
        }

        JsonObject Values
        {
            get
            {
                var path = name == null ? null : Path.Combine(FileSystem.AppDataDirectory, name);
                if (values == null || path != loadedFrom)
                {
                    values = path != null && File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).AsObject() : new JsonObject();
                    loadedFrom = path;
                }
                return values;
            }
        }

        public T Read<T>(Func<JsonObject, T> read)
        {
            lock (this)
                return read(Values);
        }

        public void Change(Action<JsonObject> change)
        {
            lock (this)
            {
                var current = Values;
                change(current);
                if (loadedFrom == null)
                    return;
                Directory.CreateDirectory(Path.GetDirectoryName(loadedFrom));
                var written = loadedFrom + "." + Guid.NewGuid().ToString("N"); // replaced whole, as SharedPreferences commits: no reader sees half a file
                File.WriteAllText(written, current.ToJsonString(readable));
                File.Move(written, loadedFrom, true);
            }
        }
    }
}
