/*
 * Keeps one pending offer view length per user and job in the persistent cache. The value is
 * written once and read back a single time.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Subjects;
using LanveDor.Services.Providers;
using Akavache;
using Newtonsoft.Json;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace LanveDor.Services.Repositories
{
    public class AnalyticsRepository : BasePersistentRepository, IAnalyticsRepository
    {
        private const string ANALYTICS_KEY = "analytics/";
        private readonly Lazy<IUserProvider> userProvider;

        public AnalyticsRepository(Lazy<IUserProvider> userProvider)
        {
            this.userProvider = userProvider;
        }

        public async Task PutOfferViewLength(string jobId, int viewLength)
        {
            var key = CreateKey(jobId);
            var observable = Cache.GetObject<int>(key)
                 .Catch<int, KeyNotFoundException>(
                    (ex) =>
                    {
                        // Only a missing key leads to an insert; an existing value is kept. So
                        // Put(job, 12) followed by Put(job, 30) leaves 12. The insert is not
                        // awaited.
                        Cache.InsertObject(key, viewLength);
                        return Observable.Return(0);
                    }
                );

            await observable;
        }

        public async Task<int> TakeOfferViewLength(string jobId)
        {
            var key = CreateKey(jobId);
            // Returns the stored value, or 0 when it is absent. The key is invalidated either way,
            // so a second take returns 0.
            var observable = Cache.GetObject<int>(key)
                 .Catch<int, KeyNotFoundException>(
                    (ex) => Observable.Return(0)
                )
                .Finally(() => Cache.Invalidate(key));                

            return await observable;
        }

        private string CreateKey(string jobId)
        {
            // For example, user 42 and job "j9" give the key "analytics/42/j9". Building the key
            // requires a current user.
            return ANALYTICS_KEY + userProvider.Value.CurrentUser.OaeUserId.ToString() + "/" + jobId;
        }

    }
}
