/*
 * Keeps a per-user PIN, stored as a hash, and a PIN bypass flag in the blob cache. The keys are
 * built from the current user's id each time they are read.
 */
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Services.Providers;

namespace LanveDor.Services.Repositories
{
    public class SecurityRepository : BaseCachedRepository, ISecurityRepository
    {
        /// <summary>
        /// For example, user 42 gives "security/42/pin". With no current user the id formats as
        /// empty, giving "security//pin".
        /// </summary>
        private const string USER_SECURITY_KEY_FORMAT = "security/{0}/{1}";
        private const string PIN_KEY = "pin";
        private const string PIN_BYPASS_KEY = "pinBypass";

        private readonly IUserProvider userProvider;
        private readonly ICryptographyService cryptographyService;

        private string PinKey => GetKey(PIN_KEY);

        private string PinBypassKey => GetKey(PIN_BYPASS_KEY);

        public SecurityRepository(IConnectivityService connectivityService,
                                  IBlobCache cache,
                                  IUserProvider userProvider,
                                  ICryptographyService cryptographyService) : base(connectivityService, cache)
        {
            this.userProvider = userProvider;
            this.cryptographyService = cryptographyService;
        }

        public async Task<bool> IsPinSet()
        {
            return await GetPin() != null;
        }

        public async Task RemovePin()
        {
            // Removes only the PIN; the bypass flag stays.
            await cache.InvalidateObject<string>(PinKey);
        }

        public async Task SetPin(string pin)
        {
            // Only the hash from the cryptography service is stored, never the PIN itself.
            await cache.InsertObject(PinKey, cryptographyService.HashString(pin));
        }

        public async Task SetPinBypass(bool pinBypass)
        {
            await cache.InsertObject(PinBypassKey, pinBypass);
        }

        private async Task<string> GetPin()
        {
            // GetOrCreateObject stores the null default on a miss. A missing PIN therefore reads
            // as null, and IsPinSet returns false.
            return await cache.GetOrCreateObject<string>(PinKey, () => null);
        }

        public async Task<bool> GetPinBypass()
        {
            // The bypass flag defaults to false when it has never been set.
            return await cache.GetOrCreateObject(PinBypassKey, () => false);
        }

        public async Task<bool> TestPin(string pin)
        {
            // Checks a PIN by hashing the attempt and comparing the two hashes as strings.
            return await GetPin() == cryptographyService.HashString(pin);
        }

        private string GetKey(string key)
        {
            return string.Format(USER_SECURITY_KEY_FORMAT, userProvider.CurrentUser?.OaeUserId, key);
        }
    }
}
