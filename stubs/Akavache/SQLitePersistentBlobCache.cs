// Stand-in for Akavache.Sqlite3.SQLitePersistentBlobCache: the entries of one cache kept as JSON in a file of the phone's data
// folder instead of SQLite (no file name: kept in memory, BlobCache.InMemory). Each entry holds the object's JSON and its type,
// or raw bytes, and an optional expiry after which it counts as missing. Every call does its work at once and returns a
// finished observable, like Akavache's own operations, which run whether or not anyone subscribes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;

namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache : ISecureBlobCache
    {
        readonly DataFile file;

        internal SQLitePersistentBlobCache(string fileName)
        {
            file = new DataFile(fileName);
        }

        static bool Expired(JsonNode entry) =>
            entry["expires"] is JsonNode expires && DateTimeOffset.Parse((string)expires) <= DateTimeOffset.Now;

        JsonObject Find(string key) =>
            file.Read(entries => entries[key] is JsonObject entry && !Expired(entry) ? (JsonObject)entry.DeepClone() : null);

        internal void Put(string key, JsonObject entry, DateTimeOffset? absoluteExpiration)
        {
            if (absoluteExpiration.HasValue)
                entry["expires"] = absoluteExpiration.Value.ToString("o");
            file.Change(entries => entries[key] = entry);
        }

        internal void InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration) =>
            Put(key, new JsonObject
            {
                ["type"] = typeof(T).FullName,
                ["value"] = JsonNode.Parse(JsonConvert.SerializeObject(value))
            }, absoluteExpiration);

        internal bool TryGetObject<T>(string key, out T value)
        {
            var entry = Find(key);
            value = entry == null ? default : JsonConvert.DeserializeObject<T>(entry["value"]?.ToJsonString() ?? "null");
            return entry != null;
        }

        internal static IObservable<T> Missing<T>(string key) =>
            Observable.Throw<T>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."));

        internal void InvalidateAllObjects<T>() =>
            file.Change(entries =>
            {
                foreach (var key in entries.Where(e => (string)e.Value["type"] == typeof(T).FullName).Select(e => e.Key).ToList())
                    entries.Remove(key);
            });

        public IObservable<byte[]> Get(string key)
        {
            var entry = Find(key);
            if (entry == null)
                return Missing<byte[]>(key);
            if (entry["bytes"] is JsonNode bytes)
                return Observable.Return(Convert.FromBase64String((string)bytes));
            var stream = new MemoryStream();
            using (var writer = new BsonWriter(stream))
                new JObject { ["Value"] = JToken.Parse(entry["value"]?.ToJsonString() ?? "null") }.WriteTo(writer);
            return Observable.Return(stream.ToArray());
        }

        public IObservable<IEnumerable<string>> GetAllKeys() =>
            Observable.Return(file.Read(entries => entries.Where(e => !Expired(e.Value)).Select(e => e.Key).ToList()).AsEnumerable());

        public IObservable<Unit> Invalidate(string key)
        {
            file.Change(entries => entries.Remove(key));
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> InvalidateAll()
        {
            file.Change(entries => entries.Clear());
            return Observable.Return(Unit.Default);
        }

        // Every change is written to the file as it happens, so there is nothing left to write.
        public IObservable<Unit> Flush() => Observable.Return(Unit.Default);

        // Drops the expired entries.
        public IObservable<Unit> Vacuum()
        {
            file.Change(entries =>
            {
                foreach (var key in entries.Where(e => Expired(e.Value)).Select(e => e.Key).ToList())
                    entries.Remove(key);
            });
            return Observable.Return(Unit.Default);
        }
    }
}
