// Stand-in for Akavache's BlobCache, IBlobCache and ISecureBlobCache: the app's four caches.
using System;
using System.Collections.Generic;
using System.Reactive;
using Akavache.Sqlite3;

namespace Akavache
{
    public interface IBlobCache
    {
        // The stored bytes; an object is stored as BSON of { "Value": object }, as the cache browser reads it.
        IObservable<byte[]> Get(string key);

        IObservable<IEnumerable<string>> GetAllKeys();

        IObservable<Unit> Invalidate(string key);

        IObservable<Unit> InvalidateAll();

        IObservable<Unit> Flush();

        IObservable<Unit> Vacuum();
    }

    public interface ISecureBlobCache : IBlobCache
    {
    }

    public static class BlobCache
    {
        static readonly Lazy<SQLitePersistentBlobCache> localMachine = new(() => new SQLitePersistentBlobCache("akavache/localmachine.json"));
        static readonly Lazy<SQLitePersistentBlobCache> userAccount = new(() => new SQLitePersistentBlobCache("akavache/useraccount.json"));
        static readonly Lazy<SQLitePersistentBlobCache> secure = new(() => new SQLitePersistentBlobCache("akavache/secure.json"));
        static readonly Lazy<SQLitePersistentBlobCache> inMemory = new(() => new SQLitePersistentBlobCache(null));

        public static IBlobCache LocalMachine => localMachine.Value;

        public static IBlobCache UserAccount => userAccount.Value;

        public static ISecureBlobCache Secure => secure.Value;

        public static IBlobCache InMemory => inMemory.Value;
    }
}
