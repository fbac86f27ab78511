// Stand-in for Akavache's JsonSerializationMixin, RelativeTimeMixin and HttpMixinExtensions: objects in and out of a cache as JSON,
// and a URL's bytes downloaded once and kept in the cache under the URL.
using System;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Akavache.Sqlite3;

namespace Akavache
{
    public static class JsonSerializationMixin
    {
        /// <summary>
        /// Every mixin in this stub, DownloadUrl included, casts the cache to
        /// SQLitePersistentBlobCache, so any other IBlobCache implementation throws
        /// InvalidCastException here, unlike Akavache, whose mixins work on any IBlobCache.
        /// </summary>
        static SQLitePersistentBlobCache Store(IBlobCache cache) => (SQLitePersistentBlobCache)cache;

        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            Store(blobCache).InsertObject(key, value, absoluteExpiration);
            return Observable.Return(Unit.Default);
        }

        public static IObservable<T> GetObject<T>(this IBlobCache blobCache, string key) =>
            Store(blobCache).TryGetObject<T>(key, out var value) ? Observable.Return(value) : SQLitePersistentBlobCache.Missing<T>(key);

        public static IObservable<T> GetOrCreateObject<T>(this IBlobCache blobCache, string key, Func<T> fetchFunc)
        {
            if (!Store(blobCache).TryGetObject<T>(key, out var value))
                Store(blobCache).InsertObject(key, value = fetchFunc(), null);
            return Observable.Return(value);
        }

        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            async Task<T> Fetch()
            {
                if (Store(blobCache).TryGetObject<T>(key, out var cached))
                    return cached;
                var fetched = await fetchFunc();
                Store(blobCache).InsertObject(key, fetched, absoluteExpiration);
                return fetched;
            }
            return Fetch().ToObservable();
        }

        public static IObservable<Unit> InvalidateObject<T>(this IBlobCache blobCache, string key) => blobCache.Invalidate(key);

        public static IObservable<Unit> InvalidateAllObjects<T>(this IBlobCache blobCache)
        {
            Store(blobCache).InvalidateAllObjects<T>();
            return Observable.Return(Unit.Default);
        }
    }

    public static class RelativeTimeMixin
    {
        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, TimeSpan expiration) =>
            blobCache.InsertObject(key, value, DateTimeOffset.Now + expiration);
    }

    public static class HttpMixinExtensions
    {
        static readonly HttpClient client = new HttpClient();

        public static IObservable<byte[]> DownloadUrl(this IBlobCache blobCache, string url)
        {
            async Task<byte[]> Download()
            {
                var cache = (SQLitePersistentBlobCache)blobCache;
                try
                {
                    return await blobCache.Get(url);
                }
                catch (System.Collections.Generic.KeyNotFoundException)
                {
                }
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                var data = await response.Content.ReadAsByteArrayAsync();
                cache.Put(url, new JsonObject { ["bytes"] = Convert.ToBase64String(data) }, null);
                return data;
            }
            return Download().ToObservable();
        }
    }
}
