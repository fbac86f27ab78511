/*
 * Downloads the content at a Uri as a byte array, delivered as an observable.
 */
using System;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Disposables;

namespace LanveDor.Services
{
    public interface IFileDownloadService
    {
        IObservable<byte[]> Download(Uri uri);
    }
}
