/*
 * Fetches a URI's bytes as an observable byte array through the Akavache blob cache's DownloadUrl,
 * keyed by the absolute URI string.
 */
using System;
using Akavache;

namespace LanveDor.Services
{
    public class FileDownloadService : IFileDownloadService
    {
        private readonly IBlobCache cache;

        public FileDownloadService(IBlobCache cache)
        {
            this.cache = cache;
        }

        public IObservable<byte[]> Download(Uri uri)
        {
            return cache.DownloadUrl(uri.AbsoluteUri);
        }
    }
}
