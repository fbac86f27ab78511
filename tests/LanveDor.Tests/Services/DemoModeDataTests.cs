/*
 * Loads the embedded demo data into an in-memory cache through the demo loader, then reads jobs,
 * past assignments and the current user back from that storage. The checks show the loader shifted
 * every date into the recent past relative to the day the test runs.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using LanveDor.DemoMode;
using LanveDor.Utils;

namespace LanveDor.Tests.Services
{
    public class DemoModeDataTests
    {
        [Fact]
        public async Task DemoDataIsLoadedWithItsDatesMovedToToday()
        {
            TestApp.Start();
            var storage = new DemoModeStorage(BlobCache.InMemory);

            await new DemoModeDataLoader(new EmbeddedResourceFileReader(), storage).LoadData();

            // The data is dated around 2000-01-01, which becomes today; postings never lie in the future.
            var jobs = (await storage.GetRecommendedJobs()).ToList();
            Assert.NotEmpty(jobs);
            // The upper bound is DateTime.Now, not Today, so that a posting at today's time of day
            // passes. The lower bound allows postings up to 30 days old.
            Assert.All(jobs, j => Assert.InRange(j.DatePosted, DateTime.Today.AddDays(-30), DateTime.Now));

            var past = (await storage.GetPastAssignments()).ToList();
            Assert.NotEmpty(past);
            // End dates may fall anywhere from one year ago up to midnight today.
            Assert.All(past, a => Assert.InRange(a.EndDate, DateTime.Today.AddYears(-1), DateTime.Today));

            Assert.NotNull(await storage.GetCurrentUser());
        }
    }
}
