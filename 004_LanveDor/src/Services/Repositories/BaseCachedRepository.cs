using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using LanveDor.Extensions;

namespace LanveDor.Services.Repositories
{
    public class BaseCachedRepository
    {
		#region Fields
		readonly IConnectivityService connectivityService;
		protected readonly IBlobCache cache;
		#endregion

		public BaseCachedRepository(IConnectivityService connectivityService, IBlobCache cache)
		{
			this.connectivityService = connectivityService;
			this.cache = cache;
		}

		/// <summary>
		/// Memorize the result of a retrieval call of T and persist it using Akavache
		/// </summary>
		/// <param name="retrieveMethod">Method to invoke to fetch a fresh copy while connected</param>
		/// <param name="cacheKey">Cache key.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		public IObservable<T> Memorize<T>(Func<IObservable<T>> retrieveMethod, string cacheKey)
            where T : class
		{
			// Connectivity is checked once, when Memorize is called, not when the result is
			// subscribed.
			if (connectivityService.IsConnected())
			{
				// Retry(3) allows up to three subscriptions in total before falling back to the
				// cache.
				return retrieveMethod.Invoke().Retry(3)
					.Catch<T, Exception>(ex =>
						{
							Log.Error(ex);

							if (ex is Refit.ApiException apiEx)
							{
								// Expired authentication is rethrown so the caller sees it instead
								// of stale cached data.
								if (apiEx.IsAuthenticationExpired())
								{
									throw ex;
								}
							}

							var result = GetObjectOrDefault<T>(cacheKey);
							Log.Trace(this, $"Error fetching '{typeof(T).Name}'. Cache exists? {result != null}");
							return result;
						})
					.Do(obj => {
						// A cache miss yields null and is not written. A value recovered from the
						// cache is written back under the same key.
						if (obj != null)
                        {
							cache.InsertObject(cacheKey, obj);
                        }
                    });
			}
			else {
				return GetObjectOrDefault<T>(cacheKey);
			}
		}

		/// <summary>
		/// Gets the cache object matching the Cache Key, falling back to an observable of the default value if nothing cached against key.
		/// </summary>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		/// <param name="cacheKey">Cache key.</param>
		protected IObservable<T> GetObjectOrDefault<T>(string cacheKey)
		{
            // Only a missing key becomes default(T), which is null for reference types; other
            // cache errors still propagate.
            return cache.GetObject<T>(cacheKey)
                        .Catch<T, KeyNotFoundException>(arg => Observable.Return(default(T)));
		}
    }

    /// <summary>
    /// Persistent repository where its cache is not timed out/expired. Persisted in the account storage and not local
    /// </summary>
    public abstract class BasePersistentRepository
    {
        protected IBlobCache Cache
        {
            get
            {
                return BlobCache.UserAccount;
            }
        }
    }
}
