/*
 * Checks that UpdateUser sends only the differences between the changed and current user, as a
 * JSON Patch array in a PATCH to /mobile/api/currentUser. The token provider is seeded with a
 * token created now that lasts 3600 seconds. The test server captures the patch body.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Newtonsoft.Json.Linq;

namespace LanveDor.Tests.Services
{
    /// <summary>
    /// xUnit runs tests in the same collection one after another, not in parallel.
    /// </summary>
    [Collection("LanveDor app")]
    public class UserPatchTests
    {
        [Fact]
        public async Task UpdateSendsOnlyTheChangesAsAJsonPatch()
        {
            TestApp.Start();
            var tokens = TestApp.Resolve<IAuthTokenProvider>();
            tokens.Token = "A2";
            tokens.Created = DateTime.UtcNow;
            tokens.ExpiresSeconds = 3600;
            string sent = null;
            TestApp.Server.Handle = (method, path, authorization, body) =>
            {
                // Captures only the body of the user PATCH; every request is answered 200 with an
                // empty body.
                if (method == "PATCH" && path == "/mobile/api/currentUser") sent = body;
                return (200, "");
            };

            var current = new User { FirstName = "Ann", LastName = "Lee", EmailAddress = "ann@example.test", HomeAddress = new Address { City = "Austin" } };
            var changed = new User { FirstName = "Anna", LastName = "Lee", EmailAddress = null, HomeAddress = new Address { City = "Dallas" } };

            await TestApp.Resolve<IUserRepository>().UpdateUser(changed, current);

            // Each operation is flattened to "op path value" with compact JSON, so strings keep
            // their quotes and a null value prints as null.
            var operations = JArray.Parse(sent).Select(o => $"{o["op"]} {o["path"]} {o["value"]?.ToString(Newtonsoft.Json.Formatting.None)}").ToList();
            // The comparison ignores order. The unchanged LastName yields no operation, the nested
            // City appears as /HomeAddress/City, and the nulled email becomes a replace with null.
            Assert.Equal(new[]
            {
                "replace /FirstName \"Anna\"",
                "replace /HomeAddress/City \"Dallas\"",
                "replace /EmailAddress null",
            }.OrderBy(x => x), operations.OrderBy(x => x));
        }
    }
}
